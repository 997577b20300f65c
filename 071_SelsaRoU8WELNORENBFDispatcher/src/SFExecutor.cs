/*
 * Forwards each business call to a server-side action and returns that action's result; the class
 * keeps no fields of its own. Each public static method asks a private helper for an action
 * object, and the helper takes the action name from the calling method's stack frame. The method
 * then fills a query or persist parameter bag with keyed arguments, runs it through
 * BFDExecutor.Execute with the caller's context, and casts or converts iserr.Datas.DataObject to
 * its return type. Saves and batch changes pass GLBussinessObjectTransaction, temp-table and some
 * list queries pass BFProhibitTransaction, and the rest take the helper's BFProhibitIdempotence. A
 * method's name and the parameter keys it writes together form its contract with the server.
 */
using System;
using System.Reflection;
using System.Data;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.WELNOREN.FilterStructs;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using System.Collections;

using SelsaRo.U8.WELNOREN.Log;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    /// <summary>
    /// U8 家族新产品 业务执行器 SF
    /// </summary>
    public class SFExecutor : ExecutorObject
    {
        /// <summary>
        /// 获取工艺路线类别
        /// </summary>
        /// <param name="proutingid">工艺路线ID</param>
        public static int BFPRouting_GetRoutingTypeById(int proutingid, IContextContainer caller)
        {
            // The parameterless helper reads this method's own name from the stack and pairs it
            // with BFProhibitIdempotence. Renaming the method therefore changes which server
            // action answers.
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The key is spelled PRoutingId, with a capital R. Keys are passed exactly as typed,
            // so the server action must read the same spelling.
            paramBase.Add("PRoutingId", proutingid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Convert.ToInt16 narrows the payload to a short, which then widens to the int return
            // type. A null payload gives 0 and a boxed 3 gives 3. A value outside -32768..32767
            // makes Convert throw OverflowException.
            return Convert.ToInt16(iserr.Datas.DataObject);
        }

        /// <summary>
        /// 根据工艺路线ID获取工序序列列表
        /// </summary>
        /// <param name="pRoutingId">工艺路线ID</param>
        public static string[] BFPRouting_GetOpSeqsByPRoutingId(int pRoutingId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Uses the same PRoutingId key as BFPRouting_GetRoutingTypeById. The action name alone
            // tells the server to return sequences instead of a type.
            paramBase.Add("PRoutingId", pRoutingId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // This direct reference cast turns a null payload into a null array, not an empty one,
            // so callers that loop over the result must test for null. A payload of any other type
            // throws InvalidCastException.
            return (string[]) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据共享工艺序列产品ID取得所有对应工艺路线中产品ID
        /// </summary>
        /// <param name="partId">参照的产品ID</param>
        public static int[] BFSfc_GetCmnPRoutingPartIdBySharingId(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The product ID is the only argument. The server action decides which routings count
            // as shared with it.
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The payload must be an Int32 array. A null payload passes through the cast as null,
            // and an array of another element type throws InvalidCastException.
            return (int[]) iserr.Datas.DataObject;
        }

        /// <summary>
        /// Writes the same single PartId key as BFSfc_GetCmnPRoutingPartIdBySharingId and has the
        /// same body. Only the method name differs, so the two reach separate server actions.
        /// </summary>
        public static int[] BFSfc_GetCmnPRoutingPartIdBySharingIdForDisuse(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int[]) iserr.Datas.DataObject;
        }

        /// <summary>
        ///  根据生产订单工艺路线子件信息判断是否已存在工序转移单
        /// </summary>
        /// <param name="moRoutingDId">生产订单工艺路线子件ID</param>
        public static bool BFSfc_IsTransExistByMoRoutingDId(int moRoutingDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The detail ID of the order routing line goes under the key MoRoutingDId. Several
            // BFMoRouting and BFWorkHrNote methods below use the same key.
            paramBase.Add("MoRoutingDId", moRoutingDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // (bool) on an object unboxes, so the payload must be a boxed Boolean. A null payload
            // throws NullReferenceException. The Convert.ToBoolean methods further down return
            // false for null instead.
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 获取委外发料单表体中的信息
        /// </summary>
        /// <param name="transformId">工序转移单ID</param>
        public static DataSet BFSfc_GetSFBFAllocate(int transformId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The transfer form ID goes under TransformId, the same key BFOpTransForm_LoadData
            // uses.
            paramBase.Add("TransformId", transformId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // A null payload comes back as a null DataSet. Callers reading Tables must test for
            // it.
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断单据是否更新过材料出库单
        /// </summary>
        /// <param name="code">工序转移单号</param>
        public static bool BFSfc_VerifyMaterialVouchEx(string code, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The document number is sent under the key DocCode. BFWorkHrNote_LoadData and
            // BFOpTransForm_LoadData use the same key for their codes.
            paramBase.Add("DocCode", code);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 获取某存货的工艺路线ID
        /// </summary>
        public static int[] BFSfc_GetPRoutingIdsByInvCode(string invCode, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The inventory code is forwarded unchanged, including a null or empty string. This
            // method does no trimming or validation.
            paramBase.Add("InvCode", invCode);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // A null payload returns null, so an inventory with no routing may arrive as null
            // rather than as an empty array, depending on the server action.
            return (int[]) iserr.Datas.DataObject;
        }

        /// <summary>
        /// GetWorkTaskInfoList 返回工作联络任务表中符合指定条件的所有项目的指定属性列表。
        /// </summary>
        /// <param name="con">描述业务规则的过滤条件</param>
        public static DataSet BFSfc_FC02005(Hashtable con, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The whole Hashtable is added as a single value under Condition. The filter keys
            // inside it are read only by the server action.
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The result is cast straight to DataSet. Table names and columns are whatever the
            // FC02005 action builds.
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 组织工作联络任务树型结构
        /// </summary>
        public static DataSet BFSfc_FC02005Tree(Hashtable con, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The body is the same as BFSfc_FC02005. Only the method name decides which server
            // action receives this Condition table.
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // A null payload comes back as null. Callers binding the tree must handle that.
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 组织工作联络任务跟踪
        /// </summary>
        public static DataSet BFSfc_FC02005Graph(Hashtable con, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The body matches the other FC02005 methods. The name BFSfc_FC02005Graph alone routes
            // the request to its own action.
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 组织工作联络任务单据巄集
        /// </summary>
        public static DataSet BFSfc_FC02005Detail(Hashtable con, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The same Condition key is used again. The Detail suffix in the method name is the
            // only thing that separates this request from the list and tree requests.
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 工作联络任务列表
        /// </summary>
        public static DataSet BFSfc_FC02005List(Hashtable con, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The body is identical to the other FC02005 variants. The action name carries the
            // difference.
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 删除工作联络任务数据
        /// </summary>
        public static bool BFSfc_FC02005DeleteData(string guid, IContextContainer caller)
        {
            // This delete builds its action with the parameterless helper. It runs under
            // BFProhibitIdempotence, not the GLBussinessObjectTransaction option that the Save
            // methods pass.
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The guid string is forwarded unchanged. No format check happens here.
            paramBase.Add("Guid", guid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The payload must be a boxed bool. A null payload throws instead of reading as false.
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按照产品和版本日期获得标准工艺路线
        /// </summary>
        /// <param name="partId">产品ID</param>
        /// <param name="versionDate">版本日期</param>
        public static int BFStdPRouting_GetIdByDate(int partId, DateTime versionDate, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            // The DateTime is sent with its time part. Any truncation to a date happens on the
            // server side.
            paramBase.Add("VersionDate", versionDate);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // (int) unboxes, so the payload must be a boxed Int32. A boxed long or decimal throws
            // InvalidCastException, and a null payload throws NullReferenceException rather than
            // giving 0.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按产品和生效日期获得标准工艺路线
        /// </summary>
        /// <param name="partId">产品ID</param>
        /// <param name="versionDate">版本日期（生效日期）</param>
        public static int BFStdPRouting_GetIdByEffDate(int partId, DateTime versionDate, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            // Uses the same PartId and VersionDate keys as BFStdPRouting_GetIdByDate. Whether the
            // date is read as a version date or an effective date depends only on the action name.
            paramBase.Add("VersionDate", versionDate);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按产品和版本号获得标准工艺路线ID
        /// </summary>
        /// <param name="partId">产品ID</param>
        /// <param name="version">版本号</param>
        public static int BFStdPRouting_GetIdByVersion(int partId, int version, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            // The version number goes under Version next to PartId. The Lock and Status variants
            // below reuse both keys.
            paramBase.Add("Version", version);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按照产品ID获得有效的标准工艺路线记录数
        /// </summary>
        /// <param name="partId">产品ID</param>
        public static int BFStdPRouting_GetStdProutingCntByPartId(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Only the product ID is sent. The server action decides which routings count as
            // valid.
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The count comes back as a boxed Int32. Zero means no routings, while a null payload
            // throws on unboxing.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// Has the same single PartId key and the same body as
        /// BFStdPRouting_GetStdProutingCntByPartId. The ForDisuse name sends the request to a
        /// separate action.
        /// </summary>
        public static int BFStdPRouting_GetStdProutingCntByPartIdForDisuse(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按产品ID获取下一个版本
        /// </summary>
        /// <param name="partId">产品ID</param>
        public static int BFStdPRouting_GetNextVersion(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The next version is computed entirely by the server action from this one key.
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断是否可以删除产品的某张标准工艺路线。此产品下必须存在且只存在一张标准工艺路线时可以删除
        /// </summary>
        /// <param name="partId">产品ID</param>
        /// <param name="caller">调用者</param>
        public static bool BFStdPRouting_MayStdPRoutingBeDeleted(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Only PartId is sent. The rule that exactly one standard routing must exist before
            // deletion is checked by the server action, not here.
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The answer must be a boxed bool. Null throws rather than defaulting to false.
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 标准工艺路线数据装载
        /// </summary>
        /// <param name="command">装载命令</param>
        /// <param name="Id">标准工艺路线id</param>
        public static PRoutingDs BFStdPRouting_LoadData(string command, int Id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The load command string is forwarded verbatim. Its allowed values are defined by the
            // server action.
            paramBase.Add("Command", command);
            // The key here is Id. BFOperation_LoadData and BFResource_LoadData send their IDs
            // under OperationId and ResId instead.
            paramBase.Add("Id", Id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The payload must be a PRoutingDs or null. Any other data set type throws
            // InvalidCastException.
            return (PRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存标准工艺路线
        /// </summary>
        /// <param name="Ds">标准工艺路线datastruct</param>
        /// <returns>保存主表的id</returns>
        public static int BFStdPRouting_Save(PRoutingDs Ds, IContextContainer caller)
        {
            // Saving passes GLBussinessObjectTransaction instead of the default option, and the
            // action name still comes from this method's frame.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The data set is attached as the parameter bag's DataObject, not added under a key.
            // The server action reads it from there.
            paramBase.DataObject = Ds;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the saved header's ID as a boxed Int32. A null payload throws on unboxing.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 停用或启用标准工艺路线
        /// </summary>
        /// <param name="routingid">标准工艺路线id</param>
        /// <param name="type">判断是启用还是停用 0-停用 1-启用</param>
        /// <param name="ufts">时间戳</param>
        public static bool BFStdPRouting_ChangeRoutingStatus(int routingid, int type, byte[] ufts, IContextContainer caller)
        {
            // The status change runs under GLBussinessObjectTransaction, like the saves.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.Add("RoutingId", routingid);
            // The type value is not checked here. Per the summary 0 disables and 1 enables, and
            // any other integer still reaches the server.
            paramBase.Add("Type", type);
            // The timestamp bytes are forwarded as given, including null.
            paramBase.Add("Ufts", ufts);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The outcome must be a boxed bool. A null payload throws NullReferenceException.
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按产品和版本号获得标准工艺路线ID（锁定）
        /// </summary>
        /// <param name="partId">产品ID</param>
        /// <param name="version">版本号</param>
        public static int BFStdPRouting_GetIdByVersionLock(int partId, int version, IContextContainer caller)
        {
            // Same keys as BFStdPRouting_GetIdByVersion, built with the parameterless helper. Any
            // locking is done by the server action chosen by the Lock name.
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            paramBase.Add("Version", version);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按产品和生效日期获得标准工艺路线（锁定）
        /// </summary>
        /// <param name="partId">产品ID</param>
        /// <param name="versionDate">版本日期（生效日期）</param>
        public static int BFStdPRouting_GetIdByEffDateLock(int partId, DateTime versionDate, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Same keys as BFStdPRouting_GetIdByEffDate. Only the Lock suffix in the name sends
            // this request to a separate action.
            paramBase.Add("PartId", partId);
            paramBase.Add("VersionDate", versionDate);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按照父件和工序序列获得对应的工序序列记录ID
        /// </summary>
        /// <param name="moDId">父件ID</param>
        /// <param name="opSeq">工序序列</param>
        public static int BFMoRouting_GetDIdByOpSeq(int moDId, string opSeq, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The parent line ID goes under MoDId and the sequence string under OpSeq. The opSeq
            // string is not trimmed or padded here.
            paramBase.Add("MoDId", moDId);
            paramBase.Add("OpSeq", opSeq);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The matching record ID must come back as a boxed Int32. Null throws.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 获取根据父件获取子件列表
        /// </summary>
        /// <param name="moDId">父件id</param>
        public static int[] BFMoRouting_GetIdByMoDId(int moDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // A single MoDId key. The child list is built by the server action.
            paramBase.Add("MoDId", moDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The payload must be an Int32 array. Null passes through as a null array.
            return (int[]) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单工艺路线子件信息取得其对应的班次ID
        /// </summary>
        /// <param name="moRoutingDId"> 生产订单工艺路线子件ID</param>
        /// <param name="workShiftId">班次ID</param>
        public static int BFMoRouting_GetShiftId(int moRoutingDId, int workShiftId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("MoRoutingDId", moRoutingDId);
            // Both the line ID and a shift ID are sent. The server returns an int shift ID derived
            // from them.
            paramBase.Add("WorkShiftId", workShiftId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 是否存在生产订单工艺路线子件ID
        /// </summary>
        /// <param name="moRoutingDId">生产订单工艺路线子件ID</param>
        public static bool BFMoRouting_IsDIdExist(int moRoutingDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // A single MoRoutingDId key. The existence check runs on the server.
            paramBase.Add("MoRoutingDId", moRoutingDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工序跟踪单ID判断是否存在记录
        /// </summary>
        /// <param name="moRoutingId">工序跟踪单ID</param>
        public static bool BFMoRouting_IsIdExist(int moRoutingId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The header-level ID goes under MoRoutingId, unlike the detail-level MoRoutingDId key
            // used by the methods above.
            paramBase.Add("MoRoutingId", moRoutingId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断生产订单工艺路线中的某个子件是否进行质检
        /// </summary>
        /// <param name="moRoutingDId"> 生产订单工艺路线子件ID</param>
        public static bool BFMoRouting_IsQcByDId(int moRoutingDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Only the detail ID is sent. The quality-check flag comes back as a boxed bool.
            paramBase.Add("MoRoutingDId", moRoutingDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单工艺路线子件ID取得工序类型
        /// </summary>
        /// <param name="moRoutingDId">生产订单工艺路线子件ID</param>
        public static int BFMoRouting_GetOpTransTypeByDId(int moRoutingDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The transfer type comes back as a boxed Int32. Null or a non-Int32 value throws when
            // unboxed.
            paramBase.Add("MoRoutingDId", moRoutingDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单工艺路线下一等级工序获取第一个报工的一级工序
        /// </summary>
        /// <param name="moRoutingDId">生产订单工艺路线子件ID</param>
        public static string BFMoRouting_GetNextReportOpSeqByDId(int moRoutingDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Only the detail ID is sent. The server picks the next reporting sequence.
            paramBase.Add("MoRoutingDId", moRoutingDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // A string cast passes a null payload through as null. Callers must handle the case
            // where no sequence is found.
            return (string) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断是否有委外的工序
        /// </summary>
        /// <param name="moRoutingDId">生产订单工艺路线子件ID</param>
        public static bool BFMoRouting_IsWsByDId(int moRoutingDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // A single MoRoutingDId key. The outsourcing check runs in the server action.
            paramBase.Add("MoRoutingDId", moRoutingDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 生产订单工艺路线数据装载
        /// </summary>
        /// <param name="command">装载命令</param>
        /// <param name="Id">生产订单id</param>
        /// <param name="type">生产工艺类型</param>
        public static MoRoutingDs BFMoRouting_LoadData(string command, int Id, EnumMoOrder type, string mocode, string moseq, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Command, Id, Type and MoCode are added unchanged. Only MoSeq is normalised before it
            // is sent.
            paramBase.Add("Command", command);
            paramBase.Add("Id", Id);
            paramBase.Add("Type", type);
            paramBase.Add("MoCode", mocode);
            // A null moseq throws NullReferenceException here, because Length is read before any
            // other check. An empty string sends MoSeq as int 0.
            if(moseq.Length < 1)
            {
                paramBase.Add("MoSeq", 0 );
            }
            else
            {
                // A non-empty moseq is parsed with Convert.ToInt32. For example "12" sends 12 and
                // " 7 " sends 7, while "A1" throws FormatException before the server is called.
                paramBase.Add("MoSeq", Convert.ToInt32( moseq ) );

            }
           
            // Both LoadData overloads share the name BFMoRouting_LoadData, so both reach the same
            // server action with the same five keys.
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (MoRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// Shorter overload for callers with no order code or line number. It fills MoCode with an
        /// empty string and MoSeq with a fixed value.
        /// </summary>
        public static MoRoutingDs BFMoRouting_LoadData(string command, int Id, EnumMoOrder type, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("Command", command);
            paramBase.Add("Id", Id);
            paramBase.Add("Type", type);
            paramBase.Add("MoCode", "");
            // MoSeq is sent as the string "0" here, whereas the five-argument overload sends an
            // int. The server action receives different value types depending on the overload
            // used.
            paramBase.Add("MoSeq", "0");     
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (MoRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存生产工艺路线
        /// </summary>
        /// <param name="IsUpdMoDate">是否同步更新生产订单主表责任部门,执行部门,要求完工日期</param>
        /// <param name="moRoutingDs">生产订单工艺路线Ds</param>
        public static MoRoutingDs BFMoRouting_Save(bool IsUpdMoDate, MoRoutingDs moRoutingDs, IContextContainer caller)
        {
            // Saving the order routing runs under GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.DataObject = moRoutingDs;
            // The flag is set through the bag's indexer instead of Add. The server reads it under
            // IsUpdMoDate next to the attached data set.
            paramBase["IsUpdMoDate"] = IsUpdMoDate;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns a MoRoutingDs from the server, not the instance passed in.
            return (MoRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// Overload without IsUpdMoDate. It reaches the same action as the three-argument
        /// BFMoRouting_Save but sets no IsUpdMoDate key at all.
        /// </summary>
        public static MoRoutingDs BFMoRouting_Save(MoRoutingDs moRoutingDs, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.DataObject = moRoutingDs;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the data set the server sends back. A null payload passes through as null.
            return (MoRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 重排计划
        /// </summary>
        /// <param name="MoRoutingId">生产订单工序跟踪单ID</param>
        /// <returns>重排的模式</returns>
        public static Hashtable BFMoRouting_ReRoutingPlan(int MoRoutingId, IContextContainer caller)
        {
            // Rescheduling passes GLBussinessObjectTransaction and uses a persist bag, although
            // the only argument is a single ID.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.Add("MoRoutingId", MoRoutingId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The returned Hashtable describes the rescheduling mode. Its keys come from the
            // server action.
            return (Hashtable) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单主表信息获取工序转移单表头表体信息
        /// </summary>
        /// <param name="id">生产订单主表ID</param>
        public static DataSet BFMoRouting_GetOpTransFormDataByMoDId(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The order line ID is sent under MoDId. The server returns header and detail rows for
            // the transfer forms.
            paramBase.Add("MoDId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单主表信息获取工作日志表头表体信息
        /// </summary>
        /// <param name="id">生产订单主表ID</param>
        public static DataSet BFMoRouting_GetWorkHrNoteDataByMoDId(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The same MoDId key is used. The action name selects work log data instead of
            // transfer form data.
            paramBase.Add("MoDId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单工序跟踪单ID筛选出对应的表头表体（工序转移单）
        /// </summary>
        /// <param name="id">生产订单工序跟踪单ID</param>
        public static DataSet BFMoRouting_GetOpTransFormDataByMoRoutingDId(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Filters by the order routing detail ID, sent under MoRoutingDId.
            paramBase.Add("MoRoutingDId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断工艺路线ID是否在工艺路线中存在
        /// </summary>
        /// <param name="proutingId">工艺路线ID</param>
        public static bool BFPRouting_IsPRoutingIdExist(int proutingId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The key here is spelled ProutingId, with a lower-case r, unlike the PRoutingId key
            // written by BFPRouting_GetOpSeqsByPRoutingId.
            paramBase.Add("ProutingId", proutingId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断工序序列是否在工艺路线中存在
        /// </summary>
        /// <param name="proutingId">工艺路线ID</param>
        /// <param name="opSeq">工序序列</param>
        public static bool BFPRouting_IsProutingOpSeqExist(int proutingId, string opSeq, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Sends ProutingId in the same spelling as BFPRouting_IsPRoutingIdExist, plus the
            // sequence string under OpSeq.
            paramBase.Add("ProutingId", proutingId);
            paramBase.Add("OpSeq", opSeq);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The answer must be a boxed bool. Null throws.
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 是否存在共享的工艺工序
        /// </summary>
        /// <param name="partId">产品ID</param>
        public static bool BFPRouting_IsCommonProutingPart(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // A single PartId key. The server decides whether shared operations exist.
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 产品是否使用在工艺路线中
        /// </summary>
        /// <param name="partId">产品ID</param>
        public static bool BFPRouting_IsProutingPart(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Same single key as BFPRouting_IsCommonProutingPart. Only the action name differs.
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生效日期,产品ID，工序序列检验工艺路线是否存在
        /// </summary>
        /// <param name="partId">产品ID</param>
        /// <param name="effDate">生效日期</param>
        /// <param name="opSeq">工序序列</param>
        public static bool BFPRouting_ChkPRoutingByPartOpseq(int partId, DateTime effDate, string opSeq, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            // The effective date is sent under EffDate, not VersionDate as in the standard routing
            // lookups.
            paramBase.Add("EffDate", effDate);
            paramBase.Add("OpSeq", opSeq);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // True or false comes back from the server. A null payload throws on unboxing.
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// LoadById 根据工艺路线ID。加载指定的工艺路线数据集，如果没有记录返回空。 
        /// </summary>
        /// <param name="proutingId">工艺路线ID</param>
        public static PRoutingDs BFPRouting_LoadById(int proutingId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Uses the lower-case-r key ProutingId.
            paramBase.Add("ProutingId", proutingId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The summary promises an empty result when no record exists. Through this cast a null
            // payload becomes a null PRoutingDs.
            return (PRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据父工艺路线ID和子工艺路线编码，获取子工艺路线数据
        /// </summary>
        /// <param name="partId">父工艺路线ID</param>
        /// <param name="identCode">子工艺路线编码</param>
        public static PRoutingDs BFSubPRouting_GetByIdentCode(int partId, string identCode, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            // The parent ID goes under PartId, not under a routing key. The child code goes under
            // IdentCode.
            paramBase.Add("IdentCode", identCode);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the sub-routing data set or null. Other payload types throw
            // InvalidCastException.
            return (PRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据父工艺路线ID和子工艺路线编码，获取子工艺路线ID
        /// </summary>
        /// <param name="partId">父工艺路线ID</param>
        /// <param name="identCode">子工艺路线编码</param>
        public static int BFSubPRouting_GetIdByIdentCode(int partId, string identCode, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            // Same keys as BFSubPRouting_GetByIdentCode, but the server returns only the ID as a
            // boxed Int32.
            paramBase.Add("IdentCode", identCode);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按照产品id获得其下的子工艺路线记录数
        /// </summary>
        /// <param name="partId">产品ID</param>
        public static int BFSubPRouting_GetSubProutingCntByPartId(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // A single PartId key. The count comes back as a boxed Int32.
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// Has the same body and key as BFSubPRouting_GetSubProutingCntByPartId. The ForDisuse name
        /// alone routes the request to a different action.
        /// </summary>
        public static int BFSubPRouting_GetSubProutingCntByPartIdForDisuse(int partId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 子工艺路线数据装载
        /// </summary>
        /// <param name="command">装载命令</param>
        /// <param name="Id">子工艺路线id</param>
        public static PRoutingDs BFSubPRouting_LoadData(string command, int Id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The command and ID use the same Command and Id keys as BFStdPRouting_LoadData. The
            // action name selects sub-routings.
            paramBase.Add("Command", command);
            paramBase.Add("Id", Id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (PRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存子工艺路线
        /// </summary>
        /// <param name="Ds">子工艺路线数据集</param>
        /// <returns>保存主表的id</returns>
        public static int BFSubPRouting_Save(PRoutingDs Ds, IContextContainer caller)
        {
            // Sub-routing saves run under GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The data set travels as the bag's DataObject.
            paramBase.DataObject = Ds;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The saved header ID must come back as a boxed Int32.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据父工艺路线ID和子工艺路线编码，获取子工艺路线ID（锁定）
        /// </summary>
        /// <param name="partId">父工艺路线ID</param>
        /// <param name="identCode">子工艺路线编码</param>
        public static int BFSubPRouting_GetIdByIdentCodeLock(int partId, string identCode, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Same keys as BFSubPRouting_GetIdByIdentCode. Only the Lock name sends the request to
            // a separate action.
            paramBase.Add("PartId", partId);
            paramBase.Add("IdentCode", identCode);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存工序信息
        /// </summary>
        /// <param name="operationDs">工序数据集</param>
        /// <returns>保存工序的id</returns>
        public static int BFOperation_Save(OperationDs operationDs, IContextContainer caller)
        {
            // Operation saves use GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.DataObject = operationDs;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the saved operation's ID. A null payload throws on unboxing.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 工序数据装载
        /// </summary>
        /// <param name="command">装载命令</param>
        /// <param name="opId">工序Id</param>
        public static OperationDs BFOperation_LoadData(string command, int opId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("Command", command);
            // The operation ID is sent under OperationId, not the plain Id key that the routing
            // and shift loaders use.
            paramBase.Add("OperationId", opId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (OperationDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 获取工序数据集
        /// </summary>
        /// <param name="id">工时单ID</param>
        public static DataSet BFOperation_GetProcListByBomID(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The ID is sent under BomId. The server returns a plain DataSet, not an OperationDs.
            paramBase.Add("BomId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工序编码加载数据集
        /// </summary>
        /// <param name="opCode">工序编码</param>
        public static OperationDs BFOperation_GetByCode(string opCode, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The code is forwarded unchanged under OpCode.
            paramBase.Add("OpCode", opCode);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // A null payload, such as no match, comes back as a null OperationDs.
            return (OperationDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断工序记录是否已经存在
        /// </summary>
        /// <param name="id">工序记录id</param>
        public static bool BFOperation_IsIdExist(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // This lookup uses the generic key Id rather than OperationId.
            paramBase.Add("Id", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工序编码返回工序id
        /// </summary>
        /// <param name="opCode">工序编码</param>
        public static int BFOperation_GetIdByCode(string opCode, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Sends OpCode. The resulting ID must be a boxed Int32.
            paramBase.Add("OpCode", opCode);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作中心返回资源是否是能力资源
        /// </summary>
        /// <param name="WcId">工作中心id</param>
        /// <param name="ResId">资源id</param>
        public static bool BFOperation_GetCrpFlagByWcIdResId(int WcId, int ResId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Work center first, then resource. The keys are WcId and ResId, the same pair
            // BFResource_IsCrpResByResIdWcId sends in the opposite order.
            paramBase.Add("WcId", WcId);
            paramBase.Add("ResId", ResId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工序描述返回工序id
        /// </summary>
        /// <param name="opCode">工序描述</param>
        public static int BFOperation_GetIdByDescription(string opCode, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The description text is sent under the key OpCode, the same key
            // BFOperation_GetIdByCode uses for codes. Only the action name tells the server which
            // column to match.
            paramBase.Add("OpCode", opCode);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作中心id加载工作中心数据返回Ds
        /// </summary>
        /// <param name="id">工作中心id</param>
        public static WorkCenterDs BFWorkCenter_LoadById(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The work center ID goes under WcId.
            paramBase.Add("WcId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns a WorkCenterDs or null. Other types throw.
            return (WorkCenterDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 加载所有的工作中心数据
        /// </summary>
        public static WorkCenterDs BFWorkCenter_LoadAll(IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            // No keys are added. The empty query bag still has to be passed, because Execute takes
            // a parameter object.
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The loaded set of all work centers comes back as a WorkCenterDs.
            return (WorkCenterDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作中心编码返回Id
        /// </summary>
        /// <param name="code">工作中心编码</param>
        public static int BFWorkCenter_GetIdByCode(string code, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The code goes under WcCode, not Code as in the shift and resource lookups.
            paramBase.Add("WcCode", code);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作中心的id判断工作中心是否存在
        /// </summary>
        /// <param name="id">工作中心id</param>
        public static bool BFWorkCenter_IsWcIdExist(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("WcId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Unboxes a bool. Null throws.
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存工作中心数据
        /// </summary>
        /// <param name="ds">工作中心数据集</param>
        /// <returns>工作中心id</returns>
        public static int BFWorkCenter_Save(WorkCenterDs ds, IContextContainer caller)
        {
            // Work center saves use GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.DataObject = ds;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the work center ID as a boxed Int32.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据班次id加载班次数据返回Ds
        /// </summary>
        /// <param name="id">班次id</param>
        public static WorkShiftDs BFWorkShift_LoadById(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The shift ID is sent under WorkShiftId.
            paramBase.Add("WorkShiftId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (WorkShiftDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 加载所有的班次数据
        /// </summary>
        public static WorkShiftDs BFWorkShift_LoadAll(IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            // No keys. The action named BFWorkShift_LoadAll receives an empty query bag.
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (WorkShiftDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据班次的编码返回班次数据记录
        /// </summary>
        /// <param name="code">班次编码</param>
        public static WorkShiftDs BFWorkShift_LoadByCode(string code, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The shift code goes under the plain key Code.
            paramBase.Add("Code", code);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (WorkShiftDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 通过班次编码获取班次ID
        /// </summary>
        public static int BFWorkShift_GetIdByCode(string code, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Same Code key as BFWorkShift_LoadByCode. This action returns only the ID.
            paramBase.Add("Code", code);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据班次id判断班次是否在记录中存在
        /// </summary>
        /// <param name="id">班次Id</param>
        public static bool BFWorkShift_IsIdExist(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Uses WorkShiftId, the same key as BFWorkShift_LoadById.
            paramBase.Add("WorkShiftId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 班次数据装载
        /// </summary>
        /// <param name="command">装载命令</param>
        /// <param name="Id">班次id</param>
        public static WorkShiftDs BFWorkShift_LoadData(string command, int Id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("Command", command);
            // The shift loader sends its ID under Id, next to the Command string.
            paramBase.Add("Id", Id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (WorkShiftDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存班次信息
        /// </summary>
        /// <param name="workShiftDs">班次数据集</param>
        /// <returns>保存班次的id</returns>
        public static int BFWorkShift_Save(WorkShiftDs workShiftDs, IContextContainer caller)
        {
            // Shift saves run under GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.DataObject = workShiftDs;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the saved shift's ID.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 资源数据装载
        /// </summary>
        /// <param name="command">装载命令</param>
        /// <param name="resId">资源id</param>
        public static ResourceDs BFResource_LoadData(string command, int resId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("Command", command);
            // The resource ID goes under ResId, beside the load Command.
            paramBase.Add("ResId", resId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (ResourceDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 通过资源编码取得资源数据集
        /// </summary>
        /// <param name="resCode">资源代码</param>
        public static ResourceDs BFResource_GetByCode(string resCode, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The code is sent under ResCode here, but BFResource_GetIdByCode uses the key Code.
            paramBase.Add("ResCode", resCode);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (ResourceDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存资源数据
        /// </summary>
        /// <param name="resourceDs">资源数据集</param>
        /// <returns>保存资源的Id</returns>
        public static int BFResource_Save(ResourceDs resourceDs, IContextContainer caller)
        {
            // Resource saves use GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.DataObject = resourceDs;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the saved resource's ID as a boxed Int32.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断资源记录是否已经在记录中存在
        /// </summary>
        /// <param name="resId">资源id</param>
        public static bool BFResource_IsIdExist(int resId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // A single ResId key. The existence check runs on the server.
            paramBase.Add("ResId", resId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据资源id和工作中心id判断资源是否是能力资源
        /// </summary>
        /// <param name="resId">资源Id</param>
        /// <param name="wcId">工作中心id</param>
        public static bool BFResource_IsCrpResByResIdWcId(int resId, int wcId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Resource first, then work center. The keys match BFOperation_GetCrpFlagByWcIdResId,
            // but the action name differs.
            paramBase.Add("ResId", resId);
            paramBase.Add("WcId", wcId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据资源id和工作中心id取得资源数量记录ID
        /// </summary>
        /// <param name="resId">资源Id</param>
        /// <param name="wcId">工作中心id</param>
        public static int BFResource_GetResQtyIdByResIdWcId(int resId, int wcId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("ResId", resId);
            // Same ResId and WcId keys as the capacity check. The server returns an Int32 record
            // ID.
            paramBase.Add("WcId", wcId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作中心ID和开始日期、结束日期获取该工作中心下的所有资源中最长的班次时间（合计）
        /// </summary>
        /// <param name="wcId">工作中心ID</param>
        /// <param name="sdate">开始日期</param>
        /// <param name="edate">截止日期</param>
        public static decimal BFResource_GetMaxWorkHourByWcId(int wcId, DateTime sdate, DateTime edate, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("WcId", wcId);
            // The date keys are sDate and eDate, starting with a lower-case letter. Both DateTime
            // values are sent unchanged.
            paramBase.Add("sDate", sdate);
            paramBase.Add("eDate", edate);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // (decimal) unboxes, so the payload must be a boxed Decimal. A boxed double or int
            // throws InvalidCastException, and null throws NullReferenceException.
            return (decimal) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作中心ID和开始日期、结束日期获取该工作中心下的所有资源中最短的班次时间（合计）
        /// </summary>
        /// <param name="wcId">工作中心ID</param>
        /// <param name="sdate">开始日期</param>
        /// <param name="edate">截止日期</param>
        public static decimal BFResource_GetMinWorkHourByWcId(int wcId, DateTime sdate, DateTime edate, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("WcId", wcId);
            // Same three keys as BFResource_GetMaxWorkHourByWcId. Only the action name switches
            // from the longest to the shortest shift total.
            paramBase.Add("sDate", sdate);
            paramBase.Add("eDate", edate);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Same unboxing rule as the maximum lookup: the payload must be a boxed Decimal.
            return (decimal) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据资源编码返回资源id
        /// </summary>
        /// <param name="code">资源编码</param>
        public static int BFResource_GetIdByCode(string code, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The resource code goes under Code, not ResCode.
            paramBase.Add("Code", code);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作日志编码返回工作日志id
        /// </summary>
        /// <param name="code">工作日志编码</param>
        public static int BFWorkHrNote_GetIdByCode(string code, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The work log code goes under Code.
            paramBase.Add("Code", code);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作日志id返回编码
        /// </summary>
        /// <param name="id">工作日志id</param>
        public static string BFWorkHrNote_GetCodeById(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The ID goes under Id. A null payload comes back as a null string.
            paramBase.Add("Id", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (string) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据订单ID取得完工数量
        /// </summary>
        /// <param name="id">订单ID</param>
        public static decimal BFWorkHrNote_GetCompletedQtyByMoRoutingShiftId(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The ID is sent under MoRoutingShiftId. The completed quantity must come back as a
            // boxed Decimal.
            paramBase.Add("MoRoutingShiftId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (decimal) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 获取已完工数量
        /// </summary>
        /// <param name="id">工序跟踪单子件ID</param>
        public static decimal BFWorkHrNote_GetCompletedQtyByMoRoutingDId(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Same quantity lookup keyed by MoRoutingDId. It has the same decimal unboxing rule.
            paramBase.Add("MoRoutingDId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (decimal) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断工序跟踪单子件ID是否在工作日志中存在
        /// </summary>
        /// <param name="MoRoutingDId">工序跟踪单子件ID</param>
        public static bool BFWorkHrNote_IsMoRoutingDIdExist(int MoRoutingDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // A single MoRoutingDId key. The server checks work logs for it.
            paramBase.Add("MoRoutingDId", MoRoutingDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 加载工作日志实体
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="Id">工作日志Id</param>
        /// <param name="code">工作日志编码</param>
        /// <param name="ews">加载样式</param>
        public static WorkHrNoteDs BFWorkHrNote_LoadData(string command, int Id, string code, EnumWorkHrNoteStyle ews, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Four keys go out: Command, Id, the code under DocCode, and the load style enum under
            // LoadStyle. The enum is boxed as its enum type, not as an int.
            paramBase.Add("Command", command);
            paramBase.Add("Id", Id);
            paramBase.Add("DocCode", code);
            paramBase.Add("LoadStyle", ews);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns a WorkHrNoteDs or null.
            return (WorkHrNoteDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存工作日志
        /// </summary>
        /// <param name="workHrNoteDs">工作日志Ds</param>
        public static WorkHrNoteDs BFWorkHrNote_Save(WorkHrNoteDs workHrNoteDs, IContextContainer caller)
        {
            // Work log saves use GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.DataObject = workHrNoteDs;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The server returns a WorkHrNoteDs, which may differ from the instance passed in.
            return (WorkHrNoteDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 工序转移单数据装载
        /// </summary>
        /// <param name="command">装载命令</param>
        /// <param name="transformId">工序转移单Id</param>
        /// <param name="code">工序转移单编码</param>
        public static OpTransformDs BFOpTransForm_LoadData(string command, int transformId, string code, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Same Command and DocCode pattern as BFWorkHrNote_LoadData. The ID goes under
            // TransformId.
            paramBase.Add("Command", command);
            paramBase.Add("TransformId", transformId);
            paramBase.Add("DocCode", code);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (OpTransformDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存工序转移单
        /// </summary>
        /// <param name="opTransformDs">工序转移单Ds</param>
        public static OpTransformDs BFOpTransForm_Save(OpTransformDs opTransformDs, IContextContainer caller)
        {
            // This save builds its action with GLBussinessObjectTransaction, like the other Save
            // methods.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The transfer form data set goes on DataObject. No other keys are added.
            paramBase.DataObject = opTransformDs;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the data set sent back by the server, or null.
            return (OpTransformDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工序转移单编码返回工序转移单id
        /// </summary>
        /// <param name="code">工序转移单编码</param>
        public static int BFOpTransForm_GetIdByCode(string code, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The transfer form code goes under Code.
            paramBase.Add("Code", code);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工序转移ID获取工序转移单编码(可以是工序转移ID,如果标记类型为领料单，那么ID表示工作日志ID)
        /// </summary>
        /// <param name="type">标记类型: 0-工序转移 1-领料单</param>
        /// <param name="id">工序转移ID</param>
        /// <returns>工序转移单编码</returns>
        public static string BFOpTransForm_GetCheckCodeById(int type, int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The type is not validated here. Per the summary 0 means the ID is a transfer ID and
            // 1 means it is a work log ID, and the server decides how to read it.
            paramBase.Add("Type", type);
            paramBase.Add("Id", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the check code string. Null passes through unchanged.
            return (string) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工序转移单的Ids获取工序转移单列表
        /// </summary>
        /// <param name="Ids">工序转移单Ids</param>
        public static DataSet BFOpTransForm_GetOpTransFormListInterface(Int32[] Ids, IContextContainer caller)
        {
            // This read uses the default BFProhibitIdempotence option, yet it builds a persist
            // bag, not a query bag.
            IClientActionBase actionBase = __ConstructClientActionBase();
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The whole Int32 array is added as one value under Ids. A null or empty array is
            // forwarded as is.
            paramBase.Add("Ids", Ids);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工序转移Id获取工序转移数据集
        /// </summary>
        /// <param name="Id">工序转移Id</param>
        public static DataSet BFOpTransForm_GetOpTransFormDs(Int32 Id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            // Also a persist bag under the default option. The single ID goes under Id.
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.Add("Id", Id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作日志筛选出工序转移单表头表体信息
        /// </summary>
        /// <param name="id">工作日志ID</param>
        public static DataSet BFOpTransForm_GetOpTransFormDataByWorkHrId(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The work log ID goes under WorkHrId, the same key
            // BFSfcProcess_UpdWorkHrIdToOptransForm uses.
            paramBase.Add("WorkHrId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存工序转移单
        /// </summary>
        /// <param name="ds">工序转移数据集</param>
        public static bool BFOpTransForm_SaveOpTransForm(DataSet ds, IContextContainer caller)
        {
            // Saving a raw DataSet also runs under GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.DataObject = ds;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns success as a boxed bool. Null throws.
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单主表ID更新工序跟踪订单产量
        /// </summary>
        /// <param name="modId">生产订单主表ID</param>
        /// <param name="qty">订单产量</param>
        public static bool BFSfcProcess_UpdOpSeqQtyByMo(int modId, decimal qty, IContextContainer caller)
        {
            // This update uses the parameterless helper, so it runs under BFProhibitIdempotence
            // and not a transaction option.
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("MoDId", modId);
            paramBase.Add("Qty", qty);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Convert.ToBoolean accepts several payload shapes. A null payload gives false, a
            // boxed 1 gives true, and the string "True" gives true, but "1" as a string throws
            // FormatException.
            return Convert.ToBoolean(iserr.Datas.DataObject);
        }

        /// <summary>
        /// 取得工序描述
        /// </summary>
        /// <param name="isSfc">是否工序跟踪单</param>
        /// <param name="moDId">工序跟踪单订单ID</param>
        /// <param name="opSeq">工序序列</param>
        public static string BFSfcProcess_GetOpDesc(bool isSfc, int moDId, string opSeq, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The bool flag goes first under IsSfc, followed by MoDId and OpSeq.
            paramBase.Add("IsSfc", isSfc);
            paramBase.Add("MoDId", moDId);
            paramBase.Add("OpSeq", opSeq);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns the operation description, or null when the server sends none.
            return (string) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 获取返工数量
        /// </summary>
        /// <param name="moDId">订单ID</param>
        public static int BFSfcProcess_GetErrCount(int moDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // A single MoDId key. The rework count must be a boxed Int32.
            paramBase.Add("MoDId", moDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据单据指派量判断是否可删除工序转移单
        /// </summary>
        /// <param name="moDId">订单ID</param>
        /// <param name="opSeq">工序序列</param>
        public static bool BFSfcProcess_CanDeleteByOrder(int moDId, string opSeq, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The order line ID and the sequence string are sent. The server judges deletability
            // from them.
            paramBase.Add("MoDId", moDId);
            paramBase.Add("OpSeq", opSeq);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据单据指派量判断是否可删除工序转移单
        /// </summary>
        /// <param name="moRDId">工序跟踪单子件ID</param>
        public static bool BFSfcProcess_CanDeleteByHYOrder(int moRDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The detail ID goes under MoRoutingDId. The server returns a boxed bool.
            paramBase.Add("MoRoutingDId", moRDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据订单ID判断是否存在订单领料单
        /// </summary>
        /// <param name="moDId">订单ID</param>
        public static bool BFSfcProcess_ExistsSTOrderByMoDId(int moDId, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // A single MoDId key for the requisition check.
            paramBase.Add("MoDId", moDId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 生成是否冻结工序单据
        /// </summary>
        /// <param name="id">工序转移单ID</param>
        public static string BFSfcProcess_OpTransformDCL(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The ID goes under TransformId. The result comes back as a string, not a bool.
            paramBase.Add("TransformId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (string) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据订单ID获取工序转移单订单信息
        /// </summary>
        /// <param name="id">订单ID</param>
        public static DataSet BFSfcProcess_GetOrderDataByMoDId(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // MoDId is the only key. The server returns the order data as a plain DataSet.
            paramBase.Add("MoDId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 取得订的删除标志
        /// </summary>
        /// <param name="id">工序跟踪单是子件ID</param>
        public static DataSet BFSfcProcess_GetDeleteFlagFromOrder(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The key is spelled MoRoutingID, ending in upper-case ID, unlike the MoRoutingId key
            // written elsewhere.
            paramBase.Add("MoRoutingID", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单领料单子件ID获取领料单结构的订单信息
        /// </summary>
        /// <param name="id">生产订单领料单子件ID</param>
        public static DataSet BFSfcProcess_GetApplyDataByApplyDId(int id, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The requisition detail ID goes under ApplyDId.
            paramBase.Add("ApplyDId", id);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单主表ID更新工序订单产量
        /// </summary>
        /// <param name="modId">生产订单主表ID</param>
        /// <param name="qty">订单产量</param>
        public static bool BFSfcProcess_UpdResQtyByMo(int modId, decimal qty, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Same keys as BFSfcProcess_UpdOpSeqQtyByMo. Only the action name switches it to
            // resource quantities.
            paramBase.Add("MoDId", modId);
            paramBase.Add("Qty", qty);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Convert.ToBoolean maps a null payload to false rather than throwing.
            return Convert.ToBoolean(iserr.Datas.DataObject);
        }

        /// <summary>
        /// Sends an empty query bag under BFProhibitTransaction and converts the reply with
        /// Convert.ToBoolean, so a null reply reads as false.
        /// </summary>
        public static bool BFSfcProcess_CreateTmpTableUpdDate(IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.BFProhibitTransaction);
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return Convert.ToBoolean(iserr.Datas.DataObject);
        }

        /// <summary>
        /// Same shape as BFSfcProcess_CreateTmpTableUpdDate. An empty bag, BFProhibitTransaction,
        /// and only the method name tell the server which temporary table to create.
        /// </summary>
        public static bool BFSfcProcess_CreateTmpTableSharingPRouting(IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.BFProhibitTransaction);
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return Convert.ToBoolean(iserr.Datas.DataObject);
        }

        /// <summary>
        /// 根据工时或者天数返回时间
        /// </summary>
        /// <param name="type">类型1以生产订单预计开工日期、计划完工日期倒排  2以生产订单计划开工日期、要求完工日期顺排  3把之前某一工序的时间推向其以后所有工序 </param>
        /// <param name="OpSchedule">产生类型为1或者2： 工序产生类型1-串行2-并行 产生类型为3： 计算方式 1天数 0小时 </param>
        /// <param name="moRoutingId">工序跟踪单主表ID</param>
        /// <param name="leadtime">提前期</param>
        /// <param name="days">天数</param>
        /// <param name="partprolinedid">生产线工时子表ID</param>
        /// <param name="caller">调用者</param>
        public static bool BFSfcProcess_ScheduleOpPlanDate(int type, int OpSchedule, int moRoutingId, int leadtime, int days, int partprolinedid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Six values go out unchanged. Type 1 or 2 makes the server read OpSchedule as serial
            // or parallel, and type 3 makes it read OpSchedule as a unit flag. None of these are
            // range-checked here.
            paramBase.Add("Type", type);
            paramBase.Add("OpSchedule", OpSchedule);
            paramBase.Add("MoRoutingId", moRoutingId);
            paramBase.Add("LeadTime", leadtime);
            paramBase.Add("Days", days);
            paramBase.Add("PartProLineDId", partprolinedid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Success is read through Convert.ToBoolean, so a null reply becomes false.
            return Convert.ToBoolean( iserr.Datas.DataObject);
        }

        /// <summary>
        /// 更新主表排程日期
        /// </summary>
        /// <param name="moRoutingId">工序跟踪单主表ID</param>
        /// <param name="startDate">开工日期</param>
        /// <param name="dueDate">完工日期</param>
        /// <param name="caller">调用者</param>
        public static bool BFSfcProcess_UpdMoRoutingDateByMo(int moRoutingId, DateTime startDate, DateTime dueDate, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("MoRoutingId", moRoutingId);
            // The start and due dates are sent with their time parts, under StartDate and DueDate.
            paramBase.Add("StartDate", startDate);
            paramBase.Add("DueDate", dueDate);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return Convert.ToBoolean( iserr.Datas.DataObject);
        }

        /// <summary>
        /// 工序跟踪单查询数据集
        /// </summary>
        /// <param name="con">条件集合</param>
        public static DataSet BFSfcProcess_MoToMoRouting(Hashtable con, IContextContainer caller)
        {
            // This list query runs under BFProhibitTransaction rather than the default option.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.BFProhibitTransaction);
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The Condition table is added as one value. Its keys are interpreted on the server.
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 工序转移查询数据集
        /// </summary>
        /// <param name="con">条件集合</param>
        public static DataSet BFSfcProcess_OpTransformToWorkHrNote(Hashtable con, IContextContainer caller)
        {
            // Also a BFProhibitTransaction query, carrying the filter under Condition.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.BFProhibitTransaction);
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 生产订单工艺路线保存
        /// </summary>
        /// <param name="ds">生产订单工艺路线数据集</param>
        public static int BFSfcProcess_MoRoutingSave(MoRoutingDs ds, bool IsUpdMoDate, int Type, int Sel, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The data set rides on DataObject, and the three extra flags are added as keys next
            // to it.
            paramBase.DataObject = ds;
            paramBase.Add("IsUpdMoDate", IsUpdMoDate);
            paramBase.Add("Type", Type);
            // Type and Sel are forwarded without checking. Their meaning is set by the server
            // action.
            paramBase.Add("Sel", Sel);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns an int from the server as a boxed Int32, not the MoRoutingDs that
            // BFMoRouting_Save returns.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 工作日志保存
        /// </summary>
        /// <param name="ds">工作日志数据集</param>
        public static int BFSfcProcess_WorkHrNoteSave(WorkHrNoteDs ds, AutoDocNoGenerateParam docNoGenParam, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The numbering parameter is added under AutoDocNoGenerateParam before DataObject is
            // set. The two go into separate parts of the bag, so the order does not change which
            // value the server sees.
            paramBase.Add("AutoDocNoGenerateParam", docNoGenParam);
            paramBase.DataObject = ds;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns an int result as a boxed Int32.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 创建临时表TmpTableBFAllocate
        /// </summary>
        public static bool BFSfcProcess_CreateTmpTableBFAllocate(IContextContainer caller)
        {
            // Creates the temporary table under BFProhibitTransaction with no keys. A null reply
            // converts to false.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.BFProhibitTransaction);
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return Convert.ToBoolean(iserr.Datas.DataObject);
        }

        /// <summary>
        /// 工序转移单保存
        /// </summary>
        /// <param name="ds">工序转移单数据集</param>
        /// <param name="UseQty">使用数量</param>
        public static Hashtable BFSfcProcess_OpTransFormSave(OpTransformDs ds, decimal UseQty, AutoDocNoGenerateParam docNoGenParam, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The data set goes on DataObject, and UseQty and the numbering parameter are added as
            // keys.
            paramBase.DataObject = ds;
            paramBase.Add("UseQty", UseQty);
            paramBase.Add("AutoDocNoGenerateParam", docNoGenParam);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The outcome is a Hashtable whose entries are defined by the server action.
            return  (Hashtable) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 装载共享工艺路线信息（UI专用接口）
        /// </summary>
        /// <param name="proutingId">工艺路线ID</param>
        public static CommonPRoutingDs BFSfcProcess_LoadCommonPRouting(int proutingId, IContextContainer caller)
        {
            // Loading the shared routing passes GLBussinessObjectTransaction and a query bag,
            // unlike the other loaders, which take the default option.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Uses the PRoutingId spelling with a capital R.
            paramBase.Add("PRoutingId", proutingId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (CommonPRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 保存共享工艺路线信息（UI专用接口）
        /// </summary>
        /// <param name="commonPRoutingDs">共享工艺路线Ds</param>
        public static int BFSfcProcess_SaveCommonPRouting(CommonPRoutingDs commonPRoutingDs, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The shared routing set travels on DataObject under GLBussinessObjectTransaction.
            paramBase.DataObject = commonPRoutingDs;
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Returns a boxed Int32 from the server.
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// Sends a single PRoutingId key under the default option and returns the server's
        /// PRoutingDs, or null if the payload is null.
        /// </summary>
        public static PRoutingDs BFSfcProcess_PRoutingCopy(int PRoutingId, IContextContainer caller)
        {

            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PRoutingId", PRoutingId);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (PRoutingDs) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：获取符合条件的工艺路线数据集
        /// </summary>
        /// <param name="con">过滤条件 </param>
        /// <param name="caller">调用者</param>
        /// <returns>工艺路线数据集包括：工艺路线主子表数据集</returns>
        public static DataSet BFRoutingBatch_RetrieveRoutingList(Hashtable con, IContextContainer caller)
        {
            // This batch query runs under BFProhibitTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.BFProhibitTransaction);
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The filter travels as one Hashtable under Condition.
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：修改工艺路线状态
        /// </summary>
        /// <param name="routingid">工艺路线ID</param>
        /// <param name="newstatus">新状态</param>
        /// <param name="caller">调用者</param>
        /// <returns>批处理结果</returns>
        public static SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult BFRoutingBatch_BatchChangeRoutingStatus(int[] routingid, int newstatus, IContextContainer caller)
        {
            // Batch status changes run under GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The whole ID array goes under RoutingId, the key that
            // BFStdPRouting_ChangeRoutingStatus uses for a single int.
            paramBase.Add("RoutingId", routingid);
            paramBase.Add("NewStatus", newstatus);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // The payload must be a BatchProcessResult or null. Another type throws
            // InvalidCastException.
            return (SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：删除工艺路线
        /// </summary>
        /// <param name="routingid">工艺路线ID</param>
        /// <param name="caller">调用者</param>
        /// <returns>批处理结果</returns>
        public static SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult BFRoutingBatch_BatchDeleteRouting(int[] routingid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The ID array goes under RoutingId. No other key is sent.
            paramBase.Add("RoutingId", routingid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：批量修改生产订单工艺路线日期
        /// </summary>
        /// <param name="data">日期数据</param>
        /// <param name="ids">生产订单工艺路线ID</param>
        /// <param name="caller">调用者</param>
        /// <returns>批处理结果</returns>
        public static SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult BFMoRoutingBatch_BatchChangeRoutingDates(DataSet data, int[] ids, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The date table goes under Data and the IDs under Routings, a key name used only
            // here.
            paramBase.Add("Data", data);
            paramBase.Add("Routings", ids);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Per-item outcomes come back in one BatchProcessResult.
            return (SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：获取符合条件的生产订单工艺路线数据集
        /// </summary>
        /// <param name="con">过滤条件 </param>
        /// <param name="caller">调用者</param>
        /// <returns>生产订单工艺路线数据集包括：生产订单工艺路线主子表数据集</returns>
        public static DataSet BFMoRoutingBatch_RetrieveMoRoutingList(Hashtable con, IContextContainer caller)
        {
            // This list query also uses BFProhibitTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.BFProhibitTransaction);
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：重排计划
        /// </summary>
        /// <param name="routingid">生产订单工艺路线ID</param>
        /// <param name="caller">调用者</param>
        public static SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult BFMoRoutingBatch_BatchReRoutingPlan(int[] routingid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The ID array goes under MoRoutingId, the key that BFMoRouting_ReRoutingPlan uses for
            // a single int.
            paramBase.Add("MoRoutingId", routingid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：删除生产订单工艺路线
        /// </summary>
        /// <param name="routingid">生产订单工艺路线ID</param>
        /// <param name="caller">调用者</param>
        public static SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult BFMoRoutingBatch_BatchDeleteMoRouting(int[] routingid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // Uses the same MoRoutingId array key as the batch reschedule. The action name selects
            // deletion.
            paramBase.Add("MoRoutingId", routingid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按照产品和版本号,状态获得标准工艺路线ID
        /// </summary>
        /// <param name="partId">产品ID</param>
        /// <param name="version">版本号</param>
        /// <param name="status">状态</param>
        public static int BFStdPRouting_GetIdByVersionStatus(int partId, int version, int[] status, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            paramBase.Add("Version", version);
            // The allowed status values travel as one Int32 array under Status. An empty or null
            // array is forwarded as is.
            paramBase.Add("Status", status);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 按产品和生效日期,状态获得标准工艺路线
        /// </summary>
        /// <param name="partId">产品ID</param>
        /// <param name="versionDate">生效日期</param>
        /// <param name="status">状态</param>
        public static int BFStdPRouting_GetIdByDateStatus(int partId, DateTime versionDate, int[] status, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            paramBase.Add("VersionDate", versionDate);
            // Same Status array key, added to the PartId and VersionDate pair.
            paramBase.Add("Status", status);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据父工艺路线ID和子工艺路线编码，获取子工艺路线ID,状态
        /// </summary>
        /// <param name="partId">父工艺路线ID</param>
        /// <param name="identCode">子工艺路线编码</param>
        /// <param name="status">状态</param>
        public static int BFSubPRouting_GetIdByIdentCodeStatus(int partId, string identCode, int[] status, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("PartId", partId);
            paramBase.Add("IdentCode", identCode);
            // Adds the Status array to the PartId and IdentCode lookup keys.
            paramBase.Add("Status", status);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (int) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产订单主表ID及工序跟踪单类型更新工序订单状态
        /// </summary>
        /// <param name="modId">生产订单主表ID</param>
        /// <param name="qty">订单产量</param>
        /// <param name="type">类型(1-生产工艺路线 2-工序跟踪单)</param>
        public static bool BFSfcProcess_UpdOpSeqQtyByMoDIdType(int modId, decimal qty, int type, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("MoDId", modId);
            paramBase.Add("Qty", qty);
            // The type, 1 or 2 per the summary, is forwarded without checking, next to MoDId and
            // Qty.
            paramBase.Add("Type", type);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Convert.ToBoolean turns a null reply into false.
            return Convert.ToBoolean(iserr.Datas.DataObject);
        }

        /// <summary>
        /// 根据类型（计划开工日期，要求完工日期）更新主表排程日期
        /// </summary>
        /// <param name="type">类型: 1-计划开工日期 2-要求完工日期</param>
        /// <param name="moRoutingId">工序跟踪单主表ID</param>
        /// <param name="Date">日期</param>
        public static bool BFSfcProcess_UpdMoRoutingDate(int type, int moRoutingId, DateTime Date, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // Type 1 or 2 selects which header date the server updates. Other values are not
            // caught here.
            paramBase.Add("Type", type);
            paramBase.Add("MoRoutingId", moRoutingId);
            paramBase.Add("Date", Date);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return Convert.ToBoolean(iserr.Datas.DataObject);
        }

        /// <summary>
        /// 更新工序转移单的工作日志ID
        /// </summary>
        /// <param name="id">工作日志ID</param>
        /// <param name="ids">工序转移单Ids（,号组装））</param>
        public static bool BFSfcProcess_UpdWorkHrIdToOptransForm(int id, string ids, int idcount, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("WorkHrId", id);
            // The IDs arrive as one comma-joined string. Nothing here checks that the idcount sent
            // next matches the number of entries in it, for example 3 for "4,9,12".
            paramBase.Add("Ids", ids);
            paramBase.Add("IdCount", idcount);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // A null reply reads as false through Convert.ToBoolean.
            return Convert.ToBoolean(iserr.Datas.DataObject);
        }

        /// <summary>
        /// 生产订单是否已分配到当前工序
        /// </summary>
        /// <param name="modid">生产订单MODID</param>
        ///  <param name="caller">调用者</param>
        public static bool BFSfcProcess_IsMoExistsByAuthForSF(int modid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            // This check builds a persist bag under the default BFProhibitIdempotence option.
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.Add("MoDId", modid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Unboxes a bool. Null throws.
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// Same shape as BFSfcProcess_IsMoExistsByAuthForSF. It sends a persist bag with
        /// MoRoutingId under the default option and unboxes a bool from the reply.
        /// </summary>
        public static bool BFSfcProcess_IsMoRoutingIdExistsByAuth(int moroutingid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IPersistParameterBase paramBase = new PersistParameterBase();
            paramBase.Add("MoRoutingId", moroutingid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }


        #region 批处理
        /// <summary>
        /// 批处理功能：批量生成工作日志
        /// </summary>
        /// <param name="con">生产订单查询条件</param>
        /// <param name="caller">调用者</param>
        /// <returns>工作日志批处理结果</returns>
        public static SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult BFWorkHrNoteBatch_BatchSaveWorkHrNote(Hashtable con, IContextContainer caller)
        {
            // Batch work log creation runs under GLBussinessObjectTransaction.
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The order filter goes under Condition as a single Hashtable.
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult) iserr.Datas.DataObject;
        }

        /// <summary>
        /// Sends a Condition table in a query bag under the default option and casts the reply to
        /// DataSet. A null reply gives null.
        /// </summary>
        public static DataSet BFSfc_GetMoRoutingDetails4Shift(Hashtable con, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// Sends MoDId in a query bag and unboxes a bool. A null reply throws
        /// NullReferenceException.
        /// </summary>
        public static bool BFSfc_ExistSTInByMoDId(int modid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("MoDId", modid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：获取符合条件的假单产品数据集   
        /// </summary>
        /// <param name="con">过滤条件 </param>
        /// <param name="caller">调用者</param>
        /// <returns>假单产品数据集包括：假单产品主表数据集</returns>
        public static DataSet BFSfc_GetPartsWithNoRouting(Hashtable con, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The filter goes under Condition. This batch query uses the default option, not
            // BFProhibitTransaction.
            paramBase.Add("Condition", con);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (DataSet) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：删除工作日志
        /// </summary>
        /// <param name="routingid">工作日志ID</param>
        /// <param name="caller">调用者</param>
        public static SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult BFMoRoutingBatch_BatchDeleteWorkHrNote(int[] routingid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The work log IDs go under the key MoRoutingId, the same key the order routing batch
            // methods use.
            paramBase.Add("MoRoutingId", routingid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 批处理功能：删除工序转移
        /// </summary>
        /// <param name="routingid">工序转移ID</param>
        /// <param name="caller">调用者</param>
        public static SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult BFMoRoutingBatch_BatchDeleteTransform(int[] routingid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase(EnterpriseServiceOption.GLBussinessObjectTransaction);
            IPersistParameterBase paramBase = new PersistParameterBase();
            // The transfer IDs also go under MoRoutingId. The action name alone selects transfer
            // deletion.
            paramBase.Add("MoRoutingId", routingid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工序跟踪單ID选择工序转移是否是返修
        /// </summary>
        /// <param name="mordid">工序跟踪單ID</param>
        /// <param name="caller">调用者</param>
        public static bool BFSfc_IsSubFlagReferenceByMoRoutingDId(int mordid, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            // The ID is sent under MoRDId, a shorter key than the MoRoutingDId used elsewhere.
            paramBase.Add("MoRDId", mordid);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            return (bool) iserr.Datas.DataObject;
        }

        /// <summary>
        /// 判断一个工序前另外是否存在一工序能返修(工序跟踪)
        /// </summary>
        /// <param name="morid">工序跟踪单ID</param>
        /// <param name="opseq">工序序列</param>
        /// <param name="inopseq">转入工序序列</param>
        /// <param name="caller">调用者</param>
        public static bool BFSfc_IsExistSubFlagBetweenOpSeq(int morid, string opseq, string inopseq, IContextContainer caller)
        {
            IClientActionBase actionBase = __ConstructClientActionBase();
            IQueryParameterBase paramBase = new QueryParameterBase(  );
            paramBase.Add("MoRoutingId", morid);
            // The current sequence goes under OpSeq and the target sequence under InOpSeq, both as
            // unchecked strings.
            paramBase.Add("OpSeq", opseq);
            paramBase.Add("InOpSeq", inopseq);
            IServiceReturn iserr = BFDExecutor.Execute(actionBase, paramBase, caller);
            // Unboxes a bool. Null throws.
            return (bool) iserr.Datas.DataObject;
        }

        
        #endregion
        /// <summary>
        /// Builds the action for the method that called it. StackTrace(1, false) skips this
        /// helper's own frame, so frame 0 is the public dispatcher method. That method's name
        /// becomes the server action name, always paired with the "SelsaRo.U8.SF.BF" service
        /// prefix. As a result, renaming any public method here changes which server action it
        /// reaches, and overloads that share a name reach the same action. Frames come from the
        /// runtime call stack, so if the JIT inlines the calling method into its caller, frame 0
        /// can name a different method. The action built here never carries an explicit transaction
        /// option; it always uses BFProhibitIdempotence.
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase()
        {
            System.Diagnostics.StackFrame sf = null;
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, false);
            sf = st.GetFrame(0);
            // Only MethodBase.Name is used, so neither the declaring type nor the parameter list
            // affects which action is built.
            return _ConstructClientActionBase("SelsaRo.U8.SF.BF", sf.GetMethod().Name, EnterpriseServiceOption.BFProhibitIdempotence);
        }

        /// <summary>
        /// Finds the calling method's name the same way as the parameterless overload, one frame
        /// down. The only difference is that the caller's transType, such as
        /// GLBussinessObjectTransaction or BFProhibitTransaction, replaces the fixed
        /// BFProhibitIdempotence.
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase(EnterpriseServiceOption transType)
        {
            System.Diagnostics.StackFrame sf = null;
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, false);
            sf = st.GetFrame(0);
            // Uses the same service prefix as the parameterless overload, so the option passed in
            // is the only thing that differs between them.
            return _ConstructClientActionBase("SelsaRo.U8.SF.BF", sf.GetMethod().Name, transType);
        }

    }
}
