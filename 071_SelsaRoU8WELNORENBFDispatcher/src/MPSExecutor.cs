/*
 * Turns typed calls into requests for the "SelsaRo.U8.MPS.BF" component. Every public method
 * except BFPlanCode_NewEmpty builds an action descriptor, packs its arguments into a parameter
 * object, runs BFDExecutor.Execute with the caller's context, and converts the returned DataObject
 * to its result type, by a cast or, for schedule loads, through DataSetXmlSerializer. No action
 * name is written as a literal: the private __ConstructClientActionBase helpers read the name of
 * the public method that called them from the stack, so each method's own name selects the remote
 * operation. Reads put named values into a QueryParameterBase and use the Required option. Saves
 * and most batch, update and delete calls put data into a PersistParameterBase and ask for
 * RequiresNew. None of these methods reads or writes a field, so calls share no state inside this
 * class.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.FilterStructs;
using SelsaRo.U8.WELNOREN.Log;
using SelsaRo.U8.WELNOREN.ObjectWrap.Serialize;
using SelsaRo.U8.WELNOREN.ObjectWrap.Serialize.Specialized;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public partial class MPSExecutor : ExecutorObject
    {
        #region 批处理服务

        /// <summary>
        /// 批量关闭
        /// </summary>
        /// <param name="ParaDs">物料需求计划主表和细表</param>
        /// <param name="callerobj"></param>
        /// <returns>批处理结果</returns>
        public static BatchProcessResult BFForecastBatch_BatchClose(DataSet ParaDs, IContextContainer caller)
        {
            // The helper reads "BFForecastBatch_BatchClose" from this method's stack frame and
            // sends it as the action name, with RequiresNew instead of the Required option used
            // for reads. Renaming this method changes the operation the component is asked to run.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            // The whole DataSet, header and detail tables together, travels as the single
            // DataObject of the persist parameter; no named entries are added.
            parameterBase.DataObject = ParaDs;
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null DataObject casts to a null BatchProcessResult without throwing, while an
            // object of any other type throws InvalidCastException here.
            return (BatchProcessResult)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 批量反关闭
        /// </summary>
        /// <param name="ParaDs">物料需求计划主表和细表</param>
        /// <param name="callerobj"></param>
        /// <returns>批处理结果</returns>
        public static BatchProcessResult BFForecastBatch_BatchRevert(DataSet ParaDs, IContextContainer caller)
        {
            // The body is the same as BFForecastBatch_BatchClose. Only the method name differs,
            // and because that name is taken from the stack frame, it alone tells the component to
            // revert rather than close.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            // The same header-and-detail DataSet shape is sent as for closing, so one selection
            // from the client can be passed to either batch call.
            parameterBase.DataObject = ParaDs;
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (BatchProcessResult)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ParaDs">物料需求计划主表和细表</param>
        /// <param name="callerobj"></param>
        /// <returns>批处理结果</returns>
        public static BatchProcessResult BFForecastBatch_BatchDelete(DataSet ParaDs, IContextContainer caller)
        {
            // Same packing and RequiresNew option as the close and revert calls. The delete is
            // chosen purely by the method name "BFForecastBatch_BatchDelete" that the helper finds
            // on the stack.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.DataObject = ParaDs;
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The batch outcome comes back as a BatchProcessResult object in the reply, not as the
            // dataset that was sent.
            return (BatchProcessResult)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 批量重新平均法计算
        /// </summary>
        /// <param name="ParaDs">物料需求计划主表和细表</param>
        /// <param name="callerobj"></param>
        /// <returns>批处理结果</returns>
        public static BatchProcessResult BFForecastBatch_BatchReAverageFO(DataSet ParaDs, IContextContainer caller)
        {
            // Same request shape as the other three batch calls. Only the name
            // "BFForecastBatch_BatchReAverageFO" tells the component to recompute by averaging for
            // every forecast in the dataset.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.DataObject = ParaDs;
            // The single-forecast BFForecast_ReAverageFO further down uses the Required option
            // with a query parameter. This batch form uses RequiresNew with a persist parameter.
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (BatchProcessResult)retobj.Datas.DataObject;
        }
        #endregion

        #region 计划号
        /// <summary>
        /// 从计划号代码获取计划号ID
        /// </summary>
        /// <param name="PlanCode">计划号代码</param>
        /// <param name="callerobj"></param>
        /// <returns>返回计划号ID</returns>
        public static int BFPlanCode_GetIdByCode(string PlanCode, IContextContainer caller)
        {
            // The parameterless helper supplies the Required option, and the action name is this
            // method's own name, so reads in this region differ only by name and keys.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            // The code travels under the key "PlanCode". Keys are plain strings, so their spelling
            // and case are part of what the component receives; renaming a key changes the
            // request.
            parameterBase.Add(@"PlanCode", PlanCode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Unboxing to int needs a boxed Int32. A null DataObject throws
            // NullReferenceException, and a boxed long or decimal throws InvalidCastException, so
            // the reply for this action has to be exactly an int.
            return (int)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 从计划号代码获取计划号信息
        /// </summary>
        /// <param name="PlanCode">计划号代码</param>
        /// <param name="callerobj"></param>
        /// <returns>返回计划号信息PlanCodeDs</returns>
        public static PlanCodeDs BFPlanCode_LoadByCode(string PlanCode, IContextContainer caller)
        {
            // Uses the same "PlanCode" key as BFPlanCode_GetIdByCode but a different action name,
            // so the component answers with a whole PlanCodeDs instead of an id.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"PlanCode", PlanCode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null DataObject becomes a null PlanCodeDs without an exception; callers reading
            // tables from the result meet that null only when they dereference it.
            return (PlanCodeDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 根据ID获取信息
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="callerobj"></param>
        /// <returns>返回计划号信息PlanCodeDs</returns>
        public static PlanCodeDs BFPlanCode_LoadById(int Id, IContextContainer caller)
        {
            // The id is sent under "Id" exactly as given. Zero or negative ids are not filtered
            // here and reach the component unchanged.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"Id", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (PlanCodeDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 判断ID是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="callerobj"></param>
        /// <returns>返回存在标记</returns>
        public static bool BFPlanCode_IsIdExist(int Id, IContextContainer caller)
        {
            // Shares the "Id" key and the request shape with BFPlanCode_LoadById. Only the method
            // name makes the component answer with a flag instead of a dataset.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"Id", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Unboxing a null reply to bool throws NullReferenceException rather than giving
            // false, so an empty answer surfaces as an exception at this line.
            return (bool)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 是否被引用
        /// </summary>
        /// <param name="Id">计划号id</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static bool BFPlanCode_IsReferenced(int Id, IContextContainer caller)
        {
            // The plan code id goes under "Id", as in the existence check. The two requests are
            // told apart only by the action names taken from the stack.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"Id", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The reply must be a boxed bool; any other type, including a boxed int such as 0 or
            // 1, throws InvalidCastException.
            return (bool)retobj.Datas.DataObject;
        }



        /// <summary>
        /// 根据计划模式类型 判断是否存在默认的计划号
        /// </summary>
        /// <param name="PlanType"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static bool BFPlanCode_HasDefaultPlanCode(EnumPlanType PlanType, IContextContainer caller)
        {
            // The enum is added as a boxed EnumPlanType, not converted to its number, under the
            // key "PlanType".
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"PlanType", PlanType);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (bool)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 根据计划模式类型，从默认计划号表中获取对应的计划号ID
        /// </summary>
        /// <param name="PlanType"></param>
        /// <param name="callerobj"></param>
        /// <returns>返回计划号ID</returns>
        public static int BFPlanCode_GetDefaultIdByPlanType(EnumPlanType PlanType, IContextContainer caller)
        {
            // Sends the same "PlanType" entry as BFPlanCode_HasDefaultPlanCode. The two calls
            // differ only by action name and by the int cast at the return instead of the bool
            // cast.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"PlanType", PlanType);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A boxed int is required. If the component replies with null, for example when no
            // default exists, unboxing throws NullReferenceException.
            return (int)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 查询全部计划号
        /// </summary>
        /// <param name="callerobj"></param>
        /// <returns>计划号信息PlanCodeDs</returns>
        public static PlanCodeDs BFPlanCode_LoadAll(IContextContainer caller)
        {
            // No entries are added, but an empty QueryParameterBase is still passed, so the
            // request carries only the action name "BFPlanCode_LoadAll" and the caller's context.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (PlanCodeDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 保存计划号
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="callerobj"></param>
        public static void BFPlanCode_Save(PlanCodeDs ds, IContextContainer caller)
        {
            // Saving asks for RequiresNew, so this write does not use the Required option given to
            // reads.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            // The typed dataset is the whole payload; no key-value entries accompany it.
            parameterBase.DataObject = ds;
            // The IServiceReturn from Execute is discarded, so this method reports nothing back
            // beyond completing without an exception.
            BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }

        /// <summary>
        /// 根据计划号ID返回计划号代码
        /// </summary>
        /// <param name="PlanCodeId"></param>
        /// <param name="callerobj"></param>
        /// <returns>返回计划号代码</returns>
        public static string BFPlanCode_GetCodeById(int PlanCodeId, IContextContainer caller)
        {
            // The key is "PlanCodeId", unlike the "Id" key used by the other id-based lookups in
            // this region.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"PlanCodeId", PlanCodeId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null DataObject casts to a null string without throwing; a non-string reply throws
            // InvalidCastException.
            return (string)retobj.Datas.DataObject;
        }
        #endregion 计划号

        #region ATP规则
        /// <summary>
        /// 通过ATPRule代码查询ATPRuleId
        /// </summary>
        /// <param name="ATPCode">ATPRule代码</param>
        /// <param name="callerobj"></param>
        /// <returns>返回ATPRuleId</returns>
        public static int BFATPRule_GetATPIdByATPCode(string ATPCode, IContextContainer caller)
        {
            // The code is sent under "ATPCode", and the reply is unboxed as an Int32.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"ATPCode", ATPCode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 通过ATPRule Id判断是否存在
        /// </summary>
        /// <param name="ATPId">ATPRule Id</param>
        /// <param name="callerobj"></param>
        /// <returns>返回存在ID</returns>
        public static int BFATPRule_IsATPIdExist(int ATPId, IContextContainer caller)
        {
            // The id goes under "ATPId". Despite the existence wording, the result is unboxed as
            // int, not bool, so the reply for this action must be a boxed Int32.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"ATPId", ATPId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A boxed bool here would throw InvalidCastException, because unboxing requires the
            // exact value type.
            return (int)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 通过ATPRule code判断是否存在
        /// </summary>
        /// <param name="ATPCode">ATPRule Code</param>
        /// <param name="callerobj"></param>
        /// <returns>是否存在</returns>
        public static bool BFATPRule_IsATPCodeExist(string ATPCode, IContextContainer caller)
        {
            // Uses the same "ATPCode" key as BFATPRule_GetATPIdByATPCode but unboxes a bool, so
            // the two actions need replies of different types.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"ATPCode", ATPCode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (bool)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 查询全部ATPRule
        /// </summary>
        /// <param name="callerobj"></param>
        /// <returns>返回ATPRuleDs数据集</returns>
        public static ATPRuleDs BFATPRule_LoadAll(IContextContainer caller)
        {
            // An empty parameter set; the action name alone asks for every ATP rule.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (ATPRuleDs)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="ds">ATPRule数据集</param>
        /// <param name="callerobj"></param>
        /// <returns>保存后的数据集</returns>
        public static ATPRuleDs BFATPRule_Save(ATPRuleDs ds, IContextContainer caller)
        {
            // RequiresNew as for the other saves. Unlike BFPlanCode_Save, the reply is kept: its
            // DataObject is cast to ATPRuleDs and returned, so callers get back whatever dataset
            // the component sends after saving.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.DataObject = ds;
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null reply yields a null ATPRuleDs. A reply of another dataset type throws
            // InvalidCastException, even though it derives from DataSet.
            return (ATPRuleDs)retobj.Datas.DataObject;
        }

        #endregion ATP规则

        #region 计划时区定制

        #region 计划时段

        /// <summary>
        /// 根据代码获取计划时段定义主细表数据
        /// </summary>
        /// <param name="code">计划时段代码</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static TimeBucketDs BFTimeBucket_LoadByCode(string code, IContextContainer caller)
        {
            // The key here is "Code" with a capital C. BFTimeBucket_GetTbIdByCode sends "code" in
            // lower case, so the two requests are not interchangeable by key.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            // The key is passed as a literal and the value as given; a null code is not checked
            // here.
            parameterBase.Add("Code", code);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (TimeBucketDs)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 根据代码获取计划时段定义ID
        /// </summary>
        /// <param name="codes">计划时段代码</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static int BFTimeBucket_GetTbIdByCode(string code, IContextContainer caller)
        {
            // Lower-case "code" key, unlike BFTimeBucket_LoadByCode. Changing the case on either
            // side changes the entry the component receives.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("code", code);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The reply must be a boxed Int32; null or another numeric type throws at this
            // unboxing.
            return (int)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 根据ID判断计划时段是否存在
        /// </summary>
        /// <param name="Id">计划时段ID</param>
        /// <param name="callerobj"></param>
        /// <returns>存在返回真，否则返回假</returns>
        public static bool BFTimeBucket_IsIdExist(int Id, IContextContainer caller)
        {
            // The id is sent under "TbId", not "Id", even though the parameter is named Id.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("TbId", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Unboxing to bool requires a boxed Boolean; a null reply throws instead of meaning
            // "not found".
            return (bool)retobj.Datas.DataObject;
        }

 
        /// <summary>
        /// 保存计划时段定义数据
        /// </summary>
        /// <param name="dsTimeB">计划时段定义主细表数据</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static int BFTimeBucket_Save(TimeBucketDs dsTimeB, IContextContainer caller)
        {
            // RequiresNew for the save. The reply is unboxed as an int, so the component returns a
            // number here rather than the saved dataset.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.DataObject = dsTimeB;
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null reply or a non-Int32 number throws here. For example, a boxed decimal 5
            // throws InvalidCastException even though its value fits in an int.
            return (int)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 通过条件加载计划时段信息
        /// </summary>
        /// <param name="command">查询条件</param>
        /// <param name="Id">计划时段ID</param>
        /// <param name="callerobj"></param>
        /// <returns>数据集</returns>
        public static TimeBucketDs BFTimeBucket_LoadData(string command, int Id, IContextContainer caller)
        {
            // Two entries, "Command" and "Id", go together. The command string is passed through
            // unchanged, and its meaning is decided by the component.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Command", command);
            // The id travels next to the command in the same parameter object; both are always
            // sent, whatever the command text is.
            parameterBase.Add("Id", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (TimeBucketDs)retobj.Datas.DataObject;
        }

        #endregion 计划时段

        #region 计划时区

        /// <summary>
        /// 根据代码获取计划时区定义主细表数据
        /// </summary>
        /// <param name="code">计划时区代码</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static TimeFenceDs BFTimeFence_LoadByCode(string code, IContextContainer caller)
        {
            // Lower-case "code" key, unlike the capitalised "Code" used by BFTimeBucket_LoadByCode
            // for the parallel time-bucket call.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("code", code);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (TimeFenceDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 根据代码获取计划时区定义ID
        /// </summary>
        /// <param name="codes">计划时区代码</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static int BFTimeFence_GetTfIdByCode(string code, IContextContainer caller)
        {
            // Same "code" key as BFTimeFence_LoadByCode; only the action name differs, and it
            // turns the answer into an id.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("code", code);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Unboxing demands a boxed Int32; a null reply throws NullReferenceException.
            return (int)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 根据ID判断计划时区是否存在
        /// </summary>
        /// <param name="Id">计划时区ID</param>
        /// <param name="callerobj"></param>
        /// <returns>存在返回真，否则返回假</returns>
        public static bool BFTimeFence_IsIdExist(int Id, IContextContainer caller)
        {
            // The id goes under "TfId", the counterpart of "TbId" in the time-bucket check.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("TfId", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null reply throws at the bool unboxing rather than reading as false.
            return (bool)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 保存时区定义数据
        /// </summary>
        /// <param name="dsTimeF">计划时区定义主细表数据</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static int BFTimeFence_Save(TimeFenceDs dsTimeF, IContextContainer caller)
        {
            // Mirrors BFTimeBucket_Save: RequiresNew, the dataset as the only payload, and an int
            // unboxed from the reply.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.DataObject = dsTimeF;
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The int returned comes straight from the reply; nothing here checks it or maps it
            // back into dsTimeF.
            return (int)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 通过条件加载时区信息
        /// </summary>
        /// <param name="command">查询条件</param>
        /// <param name="Id">时区ID</param>
        /// <param name="callerobj"></param>
        /// <returns>数据集</returns>
        public static TimeFenceDs BFTimeFence_LoadData(string command, int Id, IContextContainer caller)
        {
            // Same "Command" and "Id" pair as BFTimeBucket_LoadData. Only the action name and the
            // TimeFenceDs cast differ.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Command", command);
            parameterBase.Add("Id", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (TimeFenceDs)retobj.Datas.DataObject;
        }

        #endregion 计划时区

        #endregion 计划时区定制

        #region 物料需求计划单

        /// <summary>
        /// 通过指定的计划代码加载物料需求计划单数据
        /// </summary>
        /// <param name="planCode"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static NetDemandDs BFNetDemand_LoadByPlanCode(string planCode, IContextContainer caller)
        {
            // The key is "planCode" with a lower-case p, unlike the "PlanCode" key used in the
            // plan code region.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("planCode", planCode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The reply is cast to NetDemandDs; null passes through as null.
            return (NetDemandDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 按需求Id加载
        /// </summary>
        /// <param name="demandId"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static NetDemandDs BFNetDemand_LoadByDemandId(int demandId, IContextContainer caller)
        {
            // The single id goes under "demandId".
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("demandId", demandId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The same NetDemandDs shape is returned as by the plan-code load, so callers can
            // treat both results alike.
            return (NetDemandDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 按需求单或订单行标识加载
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static NetDemandDs BFNetDemand_LoadBySoDId(EnumSoType type, int id, IContextContainer caller)
        {
            // The row id goes under "SoDId" and the document kind under "SoType" as a boxed
            // EnumSoType.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            // Both entries are always sent, so the component gets the id together with the kind
            // that says which document table it belongs to.
            parameterBase.Add("SoDId", id);
            parameterBase.Add("SoType", type);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (NetDemandDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// Passes the caller's Hashtable as one entry named "Condition". Its keys and values are
        /// not inspected here, so whatever filter keys it holds reach the component as they are.
        /// </summary>
        public static NetDemandDs BFNetDemand_LoadByCompositeCondition(Hashtable ht, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            // The Hashtable is added by reference as a single value, not unpacked into separate
            // entries.
            parameterBase.Add("Condition", ht);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (NetDemandDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 按需求Id数组加载
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static NetDemandDs BFNetDemand_LoadByIds(int[] ht, IContextContainer caller)
        {
            // The int array goes as a single "Ids" entry. An empty array is not special-cased, so
            // the component decides what an empty list returns.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"Ids", ht);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (NetDemandDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 按需求单或订单代码加载
        /// </summary>
        /// <param name="type"></param>
        /// <param name="code"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static NetDemandDs BFNetDemand_LoadBySoCode(EnumSoType type, string code, IContextContainer caller)
        {
            // Same shape as BFNetDemand_LoadBySoDId, but the document is named by its code under
            // "SoCode" instead of by its row id.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("SoCode", code);
            parameterBase.Add("SoType", type);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (NetDemandDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 保存物料需求计划
        /// </summary>        
        /// <param name="doObj">物料需求计划主表和明细表</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static NetDemandDs BFNetDemand_Save(NetDemandDs doObj, IContextContainer caller)
        {
            // RequiresNew for the save. The whole NetDemandDs is the payload, with no named
            // entries.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.DataObject = doObj;

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The dataset returned comes from the reply, not the doObj that was passed in.
            return (NetDemandDs)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 通过物料Id获取相应物料的默认计划员
        /// </summary>
        /// <param name="PartId"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFNetDemand_GetPlanner(int PartId, IContextContainer caller)
        {
            // The part id goes under "PartId"; the reply is an untyped DataSet whose tables are
            // defined by the component.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PartId", PartId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Only a cast to DataSet is made, so any typed dataset the component returns passes as
            // well.
            return (DataSet)retobj.Datas.DataObject;
        }


        #endregion 物料需求计划单

        #region 计划单
        /// <summary>
        /// 按计划单号加载计划明细
        /// </summary>
        /// <param name="Paras">筛选参数</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static ScheduleDs BFSchedule_LoadBySoCode(Hashtable Paras, IContextContainer caller)
        {
            // The caller's filter table goes as one entry "Paras"; its contents decide which
            // schedule rows come back.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The reply is not a typed dataset. Its DataObject is passed to the shared
            // DataSetXmlSerializer with ScheduleDs as the target type, and the result is cast to
            // ScheduleDs.
            ScheduleDs dsSchedule = (ScheduleDs)DataSetXmlSerializer.Instance.Deserialize(retobj.Datas.DataObject, typeof(ScheduleDs));

            return dsSchedule;
        }

        /// <summary>
        /// 按物料Id加载计划明细
        /// </summary>
        /// <param name="Paras">筛选参数</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static ScheduleDs BFSchedule_LoadByPartId(Hashtable Paras, IContextContainer caller)
        {
            // Same request shape as BFSchedule_LoadBySoCode; the action name
            // "BFSchedule_LoadByPartId" alone makes the component filter by part.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Deserialisation runs inline in the return, unlike BFSchedule_LoadBySoCode, which
            // stores it in a local first; the result is the same.
            return (ScheduleDs)DataSetXmlSerializer.Instance.Deserialize(retobj.Datas.DataObject, typeof(ScheduleDs));
        }
        #endregion 计划单

        #region 计划单TS

        /// <summary>
        /// 按计划单号加载计划明细TS
        /// </summary>
        /// <param name="Paras">筛选参数</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static ScheduleDs BFScheduleBak_LoadBySoCode(Hashtable Paras, IContextContainer caller)
        {
            // Same request and XML deserialisation as BFSchedule_LoadBySoCode. Only the action
            // name differs, and the result is still read into ScheduleDs.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Because the reply goes through the same Deserialize call and target type, this data
            // has to match the ScheduleDs schema as well.
            ScheduleDs dsSchedule = (ScheduleDs)DataSetXmlSerializer.Instance.Deserialize(retobj.Datas.DataObject, typeof(ScheduleDs));

            return dsSchedule;
        }

        /// <summary>
        /// 按物料Id加载计划明细TS
        /// </summary>
        /// <param name="Paras">筛选参数</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static ScheduleDs BFScheduleBak_LoadByPartId(Hashtable Paras, IContextContainer caller)
        {
            // Parallel to BFSchedule_LoadByPartId, with the action name
            // "BFScheduleBak_LoadByPartId".
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // As in the other schedule loads, the conversion from the reply's serialised form to
            // ScheduleDs happens on the client side, in this method.
            return (ScheduleDs)DataSetXmlSerializer.Instance.Deserialize(retobj.Datas.DataObject, typeof(ScheduleDs));
        }
        #endregion 计划单TS

        #region MPS

        #region MPS中间值
        /// <summary>
        /// 根据需求id判断出是ForecastId还是DemandId
        /// </summary>
        /// <param name="demandId"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_GetNetDemandById(int[] demandId, IContextContainer caller)
        {
            // The whole id array goes under "DemandId", singular in spite of holding several ids.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"DemandId", demandId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // An untyped DataSet comes back, with tables defined by the component.
            return (DataSet)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 按物料ID和计划模式获取库存信息
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_GetInventoryByPartIds(int[] partId, IContextContainer caller)
        {
            // The part id array goes under "PartId".
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"PartId", partId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }

        /// <summary>
        /// Sends a single id under "fdId" and unboxes an int from the reply.
        /// </summary>
        public static int BFMps_GetFOIdByFDataId(int fdId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"fdId", fdId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null reply throws at this unboxing, so the component has to return an Int32 even
            // when it finds nothing.
            return (int)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 根据计划参数中的类型，计算开始日期，并返回按照日期向前推所需要的时间
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="mpsFlag">0:生产计划；1：物料计划</param>
        /// <returns></returns>
        public static DateTime BFMps_GetPlanPeriodSDate(int mpsFlag, IContextContainer caller)
        {
            // mpsFlag is an int here, not EnumPlanType, and it is boxed as an int under "mpsFlag".
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"mpsFlag", mpsFlag);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The reply must be a boxed DateTime. Unboxing null throws NullReferenceException, and
            // a date sent as a string throws InvalidCastException.
            return (DateTime)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 通过单据Id查找ForecastDetailId或者DemandId
        /// </summary>
        /// <param name="soDId"></param>
        /// <param name="soType"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int[] BFMps_GetNetDemandIdBySoDId(int soDId, int soType, IContextContainer caller)
        {
            // soType is a plain int here, whereas the NetDemand loaders send EnumSoType. Both keys
            // start in lower case.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("soDId", soDId);
            parameterBase.Add("soType", soType);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null reply becomes a null int[] without an exception; an array of another element
            // type throws InvalidCastException.
            return (int[])retobj.Datas.DataObject;
        }
        #endregion MPS中间值

        #region MPS计划分组码在订单中的变更

        /// <summary>
        /// 产品组计划分组码更改
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP02002(Hashtable Paras, IContextContainer caller)
        {
            // The caller's whole filter table is one entry "Paras"; the result is an untyped
            // DataSet.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        #endregion MPS计划分组码在订单中的变更

        #region 保存安全库存
        /// <summary>
        /// 获得安全库存计算方式默认为手工录入的情况下> 
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP03002(string sInvCode, string eInvCode, bool mpsFlag, IContextContainer caller)
        {
            // Sends a range of inventory codes, start and end, plus mpsFlag as a bool. This
            // differs from the int flag that BFMps_GetPlanPeriodSDate takes.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("sInvCode", sInvCode);
            parameterBase.Add("eInvCode", eInvCode);
            // The bool goes boxed as System.Boolean under "mpsFlag", the same key name the int
            // flag uses elsewhere.
            parameterBase.Add("mpsFlag", mpsFlag);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }

        /// <summary> 
        /// 获得计算为平均方式所需数据（返回给客户端计算）>
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP03003(IContextContainer caller)
        {
            // No entries; the action name alone asks for the data.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The reply is cast to WarehouseDs before being returned as DataSet, so a plain
            // DataSet from the component would throw InvalidCastException even though the declared
            // return type accepts it.
            return (WarehouseDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得计算为平均方式所需数据（返回数据计算）
        /// </summary>
        /// <param name="sInvCode"></param>
        /// <param name="eInvCode"></param>
        /// <param name="callerobj"></param>              
        /// <returns></returns>
        public static DataSet BFMps_MP03004(string sInvCode, string eInvCode, IContextContainer caller)
        {
            // The same start and end inventory code range as BFMps_MP03002, but without the flag.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("sInvCode", sInvCode);
            parameterBase.Add("eInvCode", eInvCode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得计算为平均方式所需数据_多个出库类别（返回数据计算）
        /// </summary>
        /// <param name="sInvCode"></param>
        /// <param name="eInvCode"></param>
        /// <param name="status"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP03005(string sInvCode, string eInvCode, byte[] status, IContextContainer caller)
        {
            // Adds a byte array under "status" to the code range. The array is sent as given, with
            // no length check.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("sInvCode", sInvCode);
            parameterBase.Add("eInvCode", eInvCode);
            // Each byte in the array is one status value chosen by the caller; this method does
            // not read them.
            parameterBase.Add("status", status);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        #endregion 保存安全库存

        #region 平衡供需显示 
        /// <summary>
        /// 获得订单需求数据
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP04002GetSODs(Hashtable Paras, IContextContainer caller)
        {
            // Filter table under "Paras"; untyped DataSet back.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得订单需求中所有的物料及其需求量
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static Hashtable BFMps_MP04002Source(Hashtable Paras, IContextContainer caller)
        {
            // Same "Paras" request as BFMps_MP04002GetSODs, but the reply is cast to Hashtable, so
            // its keys and values are whatever the component puts in it.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null reply casts to a null Hashtable; a DataSet reply throws InvalidCastException.
            return (Hashtable)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得与物料需求单中的物料及其供给量
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP04002GetSchTotal(Hashtable Paras, IContextContainer caller)
        {
            // Same "Paras" shape as the other MP04002 calls; only the action name differs.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得订单相应的物料及料品
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP04003GetPartIds(Hashtable Paras, IContextContainer caller)
        {
            // One filter table under "Paras"; the action name "BFMps_MP04003GetPartIds", plural,
            // keeps it apart from the singular call below.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得订单中的物料
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP04003GetPartId(Hashtable Paras, IContextContainer caller)
        {
            // Same request as BFMps_MP04003GetPartIds; only the missing final "s" in the method
            // name separates the two actions.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得物料计划单中的物料
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP05004(Hashtable Paras, IContextContainer caller)
        {
            // Filter table under "Paras"; untyped DataSet back.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得referenceId(用户修改需求单上添加和查看供给物料需求单时使用)
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static int BFMps_GetRefDoId(Hashtable Paras, IContextContainer caller)
        {
            // The reply is unboxed as int, so a null answer throws rather than giving zero.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int)retobj.Datas.DataObject;
        }
        #endregion 平衡供需显示

        #region 缺料、缺件显示
        /// <summary>
        /// Same request shape as BFMps_MP04003GetPartId, but a different method name, so the
        /// component receives a separate action.
        /// </summary>
        public static DataSet BFMps_SQLCMps_MP04003GetPartId(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// Shares its "Paras" request shape with BFMps_MP04002GetSchTotal; the component separates
        /// the two by name.
        /// </summary>
        public static DataSet BFMps_MP04003GetSchTotal(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 判断指定的订单中的物料是否在物料需求计划单中有对应的记录
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static bool BFMps_MP04003IsSoExist(Hashtable Paras, IContextContainer caller)
        {
            // Filter table under "Paras". The reply is unboxed as bool and throws on null.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (bool)retobj.Datas.DataObject;
        }
        #endregion 缺料、缺件显示

        #region  除料、缺件查看
        /// <summary>
        /// This overload and the Hashtable overload below share the name BFMps_MP04004. The helper
        /// sends only the method name, without the parameter list, so both reach the component as
        /// the same action and differ only in their parameter object.
        /// </summary>
        public static DataSet BFMps_MP04004(IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            // An empty query parameter, as opposed to the persist parameter the other overload
            // sends.
            IQueryParameterBase parameterBase = new QueryParameterBase();

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 将物料需求计划转换为缺料查询中的结果表
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static bool BFMps_MP04004(Hashtable ParasHt, IContextContainer caller)
        {
            // A PersistParameterBase carries the Hashtable as its DataObject, yet the
            // parameterless helper is used, so this write runs under Required rather than the
            // RequiresNew used by the other persist calls.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase parameterBase = new PersistParameterBase();
            // The table is the payload itself, not a named entry, which is the opposite of the
            // "Paras" entries used in the query calls.
            parameterBase.DataObject = ParasHt;

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);

            // The reply must be a boxed bool; null throws NullReferenceException.
            return (bool)retobj.Datas.DataObject;
        }
        #endregion  缺料、缺件查看

        #region 需求单与供给计划单对查
        /// <summary>
        /// Filter table under "Paras"; the action name selects lookup by id.
        /// </summary>
        public static DataSet BFMps_MP04008GetDocById(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得需要对查的单据（当物料中需要对查信息时）
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP04008GetDoc(Hashtable Paras, IContextContainer caller)
        {
            // Same request shape as BFMps_MP04008GetDocById; only the action name differs.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获得需要查看对应的单据（当选择了物料时）
        /// </summary>
        /// <param name="Paras"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP04008GetPeggings(Hashtable Paras, IContextContainer caller)
        {
            // Third MP04008 call with the same "Paras" shape; the name "BFMps_MP04008GetPeggings"
            // selects the pegging rows.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);


            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        #endregion 需求单与供给计划单对查

        #region 计划单明细查询
        /// <summary>
        /// 查询计划单明细
        /// </summary>
        /// <param name="sel"></param>
        /// <param name="sDocCode"></param>
        /// <param name="eDocCode"></param>
        /// <param name="sDocSeq"></param>
        /// <param name="eDocSeq"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFMps_MP05003(string sel, string sDocCode, string eDocCode, int sDocSeq, int eDocSeq, IContextContainer caller)
        {
            // Sends a selection string and a document range: start and end codes plus start and
            // end sequence numbers, each as its own entry with a verbatim name.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add(@"sel", sel);
            parameterBase.Add(@"sDocCode", sDocCode);
            parameterBase.Add(@"eDocCode", eDocCode);
            // The sequence bounds are ints and are always sent, so a caller that wants no bound
            // still passes a number, for example 0.
            parameterBase.Add(@"sDocSeq", sDocSeq);
            parameterBase.Add(@"eDocSeq", eDocSeq);


            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        #endregion 计划单明细查询

        #region 能力计划（产能平衡）
        #region 物料需求计划->能力计划

        /// <summary>
        /// 按物料需求计划查询条件和物料需求计划用的方式方法计算出计划需求
        /// 返回DemandId[], 其余的查询是靠中间这个ID做的
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="sInvCode"></param>
        /// <param name="eInvCode"></param>
        /// <param name="sInvFree"></param>
        /// <param name="eInvFree"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <param name="sSoCode"></param>
        /// <param name="sSoSeq"></param>
        /// <param name="eSoCode"></param>
        /// <param name="eSoSeq"></param>
        /// <param name="sExCode"></param>
        /// <param name="sExSeq"></param>
        /// <param name="eExCode"></param>
        /// <param name="eExSeq"></param>
        /// <param name="sDept"></param>
        /// <param name="eDept"></param>
        /// <param name="sPerson"></param>
        /// <param name="ePerson"></param>
        /// <param name="sCustCode"></param>
        /// <param name="eCustCode"></param>
        /// <param name="sDueDate"></param>
        /// <param name="eDueDate"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int[] BFMps_GetDemandIdByInv(char flag, string sInvCode, string eInvCode, string[] sInvFree, string[] eInvFree,
            DateTime sDate, DateTime eDate, string sSoCode, int sSoSeq, string eSoCode, int eSoSeq, string sExCode, int sExSeq, string eExCode, int eExSeq,
            string sPerson, string ePerson, string sDept, string eDept, string sCustCode, string eCustCode, DateTime sDueDate, DateTime eDueDate, IContextContainer caller)
        {
            // Each of the 23 arguments is sent as its own entry, including both ends of every
            // range; nothing is filtered or defaulted here. The signature lists the person pair
            // before the department pair, so positional callers follow the signature, not the doc
            // comment order.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            // flag is a char and is boxed as System.Char, not as a string.
            parameterBase.Add("flag", flag);
            parameterBase.Add("sInvCode", sInvCode);
            parameterBase.Add("eInvCode", eInvCode);
            // The free-item arrays go as whole arrays under "sInvFree" and "eInvFree".
            parameterBase.Add("sInvFree", sInvFree);
            parameterBase.Add("eInvFree", eInvFree);
            // DateTime values are value types, so an unset date still arrives, as
            // default(DateTime), rather than being left out.
            parameterBase.Add("sDate", sDate);
            parameterBase.Add("eDate", eDate);
            parameterBase.Add("sSoCode", sSoCode);
            parameterBase.Add("sSoSeq", sSoSeq);
            parameterBase.Add("eSoCode", eSoCode);
            parameterBase.Add("eSoSeq", eSoSeq);
            parameterBase.Add("sExCode", sExCode);
            parameterBase.Add("sExSeq", sExSeq);
            parameterBase.Add("eExCode", eExCode);
            parameterBase.Add("eExSeq", eExSeq);
            // Person entries are added before department entries, matching the signature order.
            parameterBase.Add("sPerson", sPerson);
            parameterBase.Add("ePerson", ePerson);
            parameterBase.Add("sDept", sDept);
            parameterBase.Add("eDept", eDept);
            parameterBase.Add("sCustCode", sCustCode);
            parameterBase.Add("eCustCode", eCustCode);
            parameterBase.Add("sDueDate", sDueDate);
            parameterBase.Add("eDueDate", eDueDate);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The reply is the array of demand ids that the other capacity queries use; a null
            // reply stays null.
            return (int[])retobj.Datas.DataObject;
        }

        /// <summary>
        /// A smaller form of the inventory query: the same flag with only the person range and the
        /// date range.
        /// </summary>
        public static int[] BFMps_GetDemandIdByEmp(char flag, string sPerson, string ePerson, DateTime sDate, DateTime eDate, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("flag", flag);
            parameterBase.Add("sPerson", sPerson);
            parameterBase.Add("ePerson", ePerson);
            parameterBase.Add("sDate", sDate);
            parameterBase.Add("eDate", eDate);


            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int[])retobj.Datas.DataObject;
        }

        /// <summary>
        /// Same as BFMps_GetDemandIdByEmp but with the department range under "sDept" and "eDept".
        /// </summary>
        public static int[] BFMps_GetDemandIdByDep(char flag, string sDept, string eDept, DateTime sDate, DateTime eDate, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("flag", flag);
            parameterBase.Add("sDept", sDept);
            parameterBase.Add("eDept", eDept);
            parameterBase.Add("sDate", sDate);
            parameterBase.Add("eDate", eDate);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int[])retobj.Datas.DataObject;
        }
        /// <summary>
        /// BFMps_GetDemandIdByOrd and BFMps_GetDemandIdByTrd pack the same seven keys in the same
        /// order. Only the method name, read from the stack, tells the component which kind of
        /// order to search.
        /// </summary>
        public static int[] BFMps_GetDemandIdByOrd(char flag, string sSoCode, int sSoSeq, string eSoCode, int eSoSeq, DateTime sDate, DateTime eDate, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("flag", flag);
            parameterBase.Add("sSoCode", sSoCode);
            parameterBase.Add("sSoSeq", sSoSeq);
            // The code and sequence bounds form the range in pairs: sSoCode with sSoSeq, and
            // eSoCode with eSoSeq.
            parameterBase.Add("eSoCode", eSoCode);

            parameterBase.Add("eSoSeq", eSoSeq);
            parameterBase.Add("sDate", sDate);
            parameterBase.Add("eDate", eDate);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int[])retobj.Datas.DataObject;
        }
        /// <summary>
        /// Identical body to BFMps_GetDemandIdByOrd; renaming either method would change which
        /// search the component runs.
        /// </summary>
        public static int[] BFMps_GetDemandIdByTrd(char flag, string sSoCode, int sSoSeq, string eSoCode, int eSoSeq, DateTime sDate, DateTime eDate, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("flag", flag);
            parameterBase.Add("sSoCode", sSoCode);
            parameterBase.Add("sSoSeq", sSoSeq);
            parameterBase.Add("eSoCode", eSoCode);

            parameterBase.Add("eSoSeq", eSoSeq);
            parameterBase.Add("sDate", sDate);
            parameterBase.Add("eDate", eDate);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int[])retobj.Datas.DataObject;
        }

        /// <summary>
        /// 获取库存可用量
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static Hashtable BFMps_GetInvUseableQty(ArrayList ids, IContextContainer caller)
        {
            // The ArrayList of part ids is sent under "PartIds"; its elements are not checked for
            // type here.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PartIds", ids);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The Hashtable reply's keys and values are whatever the component puts in it; a null
            // reply stays null.
            return (Hashtable)retobj.Datas.DataObject;
        }

        /// <summary>
        /// No parameters, and the reply is discarded. It uses the Required option from the
        /// parameterless helper, even though its name reads as a delete.
        /// </summary>
        public static void BFMps_DelInvUseableQty(IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }

        #endregion 物料需求计划->能力计划

        #region 能力计划查询

        /// <summary>
        /// Filter table under "Paras"; the current stock comes back as an untyped DataSet.
        /// </summary>
        public static DataSet BFMps_GetCurrentStock(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }

        /// <summary>
        /// Starts the MP04011 family: each call sends the same "Paras" filter, and only its method
        /// name picks which part of the supply and demand picture is returned.
        /// </summary>
        public static DataSet BFMps_MP04011OnHand(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }

        /// <summary>
        /// Demand from sales orders, chosen by the action name; the request is the same "Paras"
        /// entry.
        /// </summary>
        public static DataSet BFMps_MP04011SODemand(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// Same "Paras" shape; the RLDemand action name selects this demand source.
        /// </summary>
        public static DataSet BFMps_MP04011RLDemand(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// Purchase-side supply, selected by name with the shared "Paras" shape.
        /// </summary>
        public static DataSet BFMps_MP04011PUSupply(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// The SUBSupply action with the same filter entry.
        /// </summary>
        public static DataSet BFMps_MP04011SUBSupply(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// The MOSupply action with the same filter entry.
        /// </summary>
        public static DataSet BFMps_MP04011MOSupply(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// The PlanSupply action; the filter table is passed by reference as one value.
        /// </summary>
        public static DataSet BFMps_MP04011PlanSupply(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// The Replace action; the request is identical to the other MP04011 calls apart from the
        /// name.
        /// </summary>
        public static DataSet BFMps_MP04011Replace(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// Same "Paras" request as BFMps_MP04002GetSchTotal and BFMps_MP04003GetSchTotal, told
        /// apart by the "MP04011" in its name.
        /// </summary>
        public static DataSet BFMps_MP04011GetSchTotal(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);


            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }

        /// <summary>
        /// The FODemand action; like its siblings, it returns an untyped DataSet.
        /// </summary>
        public static DataSet BFMps_MP04011FODemand(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }

        /// <summary>
        /// Same "Paras" request, but the reply is cast to string, so the component returns a single
        /// plan code for this action.
        /// </summary>
        public static string BFMps_MP04011GetDemandPlanCode(Hashtable Paras, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Paras", Paras);


            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // A null reply gives a null string without an exception.
            return (string)retobj.Datas.DataObject;

        }
        #endregion 能力计划查询

        #endregion 能力计划（产能平衡）
        #endregion MPS

        #region MPS处理过程

        #region MpsProcess
        /// <summary>
        /// 用于将当前库存的信息登录
        /// </summary>
        /// <param name="planCode">计划代码</param>
        /// <param name="qty">应该减少供给的库存总量</param>
        /// <param name="ufts">每一条分表的时间戳</param>
        /// <param name="callerobj"></param> 
        /// <returns></returns>
        public static bool BFMpsProcess_UpdCrdQty(string planCode, decimal qty, string ufts, IContextContainer caller)
        {
            // Plan code, a decimal quantity and the row timestamp string go as "PlanCode", "Qty"
            // and "Ufts".
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PlanCode", planCode);
            // The quantity stays a decimal when boxed, so no precision is lost on the way out.
            parameterBase.Add("Qty", qty);
            parameterBase.Add("Ufts", ufts);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Convert.ToBoolean accepts more than a boxed bool: null gives false, a nonzero number
            // such as 1 gives true, and the strings "True" and "False" are parsed. A reply like
            // "yes" throws FormatException.
            return Convert.ToBoolean(retobj.Datas.DataObject);
        }
        /// <summary>
        /// 用于获取当前需求单的信息
        /// </summary>
        /// <param name="callerobj"></param> 
        /// <returns></returns>
        public static void BFMpsProcess_GetCurrnetDoc(IContextContainer caller)
        {
            // No parameters, and the reply is discarded. The misspelling "Currnet" is part of the
            // action name sent, so correcting it would change the request.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }
        /// <summary>
        /// 用于获取当前库存的信息，并放置到临时表
        /// </summary>
        /// <param name="callerobj"></param>
        public static void BFMpsProcess_GetCurrnetStock(IContextContainer caller)
        {
            // Same empty request as BFMpsProcess_GetCurrnetDoc; the action name, with the same
            // spelling, selects the stock step.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }
        /// <summary>
        /// 用于获取当前计划单的信息
        /// </summary>
        /// <param name="callerobj"></param>
        public static void BFMpsProcess_UpdSchedule(IContextContainer caller)
        {
            // Empty request, and the reply is discarded; only the action name
            // "BFMpsProcess_UpdSchedule" reaches the component.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);

        }
        /// <summary>
        /// MRP12处理
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="callerobj"></param>
        public static void BFMpsProcess_BRPProcess(DataSet ds, IContextContainer caller)
        {
            // The DataSet is sent as a named query entry "ds", not as the DataObject of a persist
            // parameter, and the call runs under Required.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("ds", ds);
            // Nothing is read from the reply, so any data the component returns here is dropped.
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }

        /// <summary>
        /// 将生产的MPS重排
        /// </summary>
        /// <param name="mpsFlag"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static void BFMpsProcess_MPSProcess(int mpsFlag, IContextContainer caller)
        {
            // The int flag goes under "mpsFlag", the same key and type as in
            // BFMps_GetPlanPeriodSDate.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("mpsFlag", mpsFlag);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }
        #endregion MpsProcess

        #region PlanCodeProcess
        /// <summary>
        /// 用于将当前计划代码注册
        /// </summary>
        /// <param name="callerobj"></param>        
        /// <returns></returns>
        public static string BFMpsProcess_GetPlanCode(IContextContainer caller)
        {
            // The only call here that passes Supported, rather than Required or RequiresNew, to
            // the helper.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Supported);
            IQueryParameterBase parameterBase = new QueryParameterBase();
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Convert.ToString on a null DataObject returns String.Empty rather than null. A
            // non-string reply, such as a number, is converted to its text rather than throwing.
            return Convert.ToString(retobj.Datas.DataObject);
        }

        #endregion PlanCodeProcess
        #endregion MPS处理过程

        #region 预测单

        /// <summary>
        /// 获取预测单Id
        /// </summary>
        /// <param name="focode"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFForecast_GetIdByFoCode(string focode, IContextContainer caller)
        {
            // The forecast code goes under "FoCode".
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("FoCode", focode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // Unboxing requires a boxed Int32; a null reply throws.
            return (int)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 获取预测单明细Id
        /// </summary>
        /// <param name="focode"></param>
        /// <param name="sortseq"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFForecast_GetDIdByFoCode(string focode, int sortseq, IContextContainer caller)
        {
            // "FoCode" plus the line's "SortSeq"; together they identify one detail line.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("FoCode", focode);
            parameterBase.Add("SortSeq", sortseq);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The detail id comes back as a boxed Int32; other numeric types throw at this
            // unboxing.
            return (int)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 通过Id查询
        /// </summary>
        /// <param name="forecastid"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static ForecastDs BFForecast_GetById(int forecastid, IContextContainer caller)
        {
            // The id goes under "ForecastId".
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("ForecastId", forecastid);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (ForecastDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 通过FoCode查询
        /// </summary>
        /// <param name="focode"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static ForecastDs BFForecast_GetByFoCode(string focode, IContextContainer caller)
        {
            // Same "FoCode" key as BFForecast_GetIdByFoCode, but the action name asks for the
            // whole ForecastDs.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("FoCode", focode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (ForecastDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 更改当前预测单，以前的都作废
        /// </summary>
        /// <param name="forecastid"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static void BFForecast_ReAverageFO(int forecastid, IContextContainer caller)
        {
            // Sends one forecast id under "ForecastId" and discards the reply. It uses Required,
            // unlike the batch re-averaging call, which uses RequiresNew.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("ForecastId", forecastid);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }

        /// <summary>
        /// 通过条件加载预测单信息
        /// </summary>
        /// <param name="command">查询条件</param>
        /// <param name="Id">预测单ID</param>
        /// <param name="callerobj"></param>
        /// <returns>数据集</returns>
        public static ForecastDs BFForecast_LoadData(string command, int Id, IContextContainer caller)
        {
            // "Command" and "Id" entries in the same shape as BFTimeBucket_LoadData, answered with
            // a ForecastDs.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Command", command);
            parameterBase.Add("Id", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (ForecastDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 预测单保存
        /// </summary>
        /// <param name="forecastDs">预测单信息</param>
        /// <param name="docNoGenParam">单号生成参数</param>
        /// <param name="caller"></param>
        /// <returns>预测单信息</returns>
        public static int BFForecast_Save(ForecastDs forecastDs, AutoDocNoGenerateParam docNoGenParam, IContextContainer caller)
        {
            // RequiresNew, as for the other saves.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            // Both a named entry and the DataObject are set on one persist parameter: the
            // number-generation settings under "AutoDocNoGenerateParam", and the forecast dataset
            // as the payload.
            parameterBase.Add("AutoDocNoGenerateParam", docNoGenParam);
            parameterBase.DataObject = forecastDs;

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            // The result is unboxed as int, so the component replies with a number rather than the
            // saved dataset.
            return (int)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 预测单行平均法计算
        /// </summary>
        /// <param name="id"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static void BFForecast_AverageFoDetail(int id, IContextContainer caller)
        {
            // The key is lower-case "id"; the reply is discarded, so the averaging result has to
            // be read back with a separate load.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("id", id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }

        /// <summary>
        /// 删除预测单平均法数据
        /// </summary>
        /// <param name="FoDid">预测单Id</param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static void BFForecast_DelAverageFOData(int FoDid, IContextContainer caller)
        {
            // RequiresNew paired with a QueryParameterBase, whereas the other RequiresNew calls
            // here send a PersistParameterBase. The id goes under "FoDid".
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("FoDid", FoDid);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }


        /// <summary>
        /// 当用户录入全段计划时，系统将自动计算，完成需求的虚拟预测计算
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="date"></param>
        /// <param name="qty"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static DataSet BFForecast_AvgVirtualFO(int partId, DateTime date, decimal qty, IContextContainer caller)
        {
            // Part id, date and quantity go as three entries, "PartId", "Date" and "Qty", and the
            // reply is an untyped DataSet.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PartId", partId);
            parameterBase.Add("Date", date);
            // The quantity is sent as a decimal, and the date keeps its full DateTime value, time
            // of day included.
            parameterBase.Add("Qty", qty);


            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DataSet)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 计算结束后，清空临时表的数据
        /// </summary>
        /// <param name="caller"></param>
        public static void BFForecast_ClearBomTempTable(IContextContainer caller)
        {
            // Empty request, and the reply is discarded; the action name alone tells the component
            // which data to clear.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }
        #endregion 预测单

        #region 预测版本
        /// <summary>
        /// 从预测版本代码获取预测版本ID
        /// </summary>
        /// <param name="Version">预测版本代码</param>
        /// <param name="callerobj"></param>
        /// <returns>返回预测版本ID</returns>
        public static int BFForecastVersion_GetForecastVsIdByVersion(string Version, IContextContainer caller)
        {
            // The version code goes under "Version"; an Int32 reply is required.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Version", Version);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int)retobj.Datas.DataObject;
        }


        /// <summary>
        /// 从预测版本代码获取预测版本信息
        /// </summary>
        /// <param name="Version">预测版本代码</param>
        /// <param name="callerobj"></param>
        /// <returns>返回预测版本信息ForecastVersionDs</returns>
        public static ForecastVsDs BFForecastVersion_GetForecastVersionByCode(string Version, IContextContainer caller)
        {
            // Same "Version" key as BFForecastVersion_GetForecastVsIdByVersion; the action name
            // asks for the full ForecastVsDs.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Version", Version);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (ForecastVsDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 根据ID获取预测版本信息
        /// </summary>
        /// <param name="Id">预测版本ID</param>
        /// <param name="callerobj"></param>
        /// <returns>返回预测版本信息ForecastVersionDs</returns>
        public static ForecastVsDs BFForecastVersion_GetForecastVersionById(int Id, IContextContainer caller)
        {
            // The id goes under "Id" and the result is cast to ForecastVsDs; null stays null.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Id", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (ForecastVsDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 根据ID判断预测版本是否存在
        /// </summary>
        /// <param name="Id">预测版本ID</param>
        /// <param name="callerobj"></param>
        /// <returns>存在返回真，否则返回假</returns>
        public static bool BFForecastVersion_IsIdExist(int Id, IContextContainer caller)
        {
            // Same "Id" entry as the previous lookup, but a bool is unboxed, and it throws on
            // null.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Id", Id);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (bool)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 判断该类型下的预测版本是否存在默认的
        /// </summary>
        /// <param name="MpsFlag">预测版本类型</param>
        /// <param name="callerobj"></param>
        /// <returns>存在返回真,否则返回假</returns>
        public static bool BFForecastVersion_IsDefVersionFlagExist(EnumPlanType MpsFlag, IContextContainer caller)
        {
            // The plan type is sent as a boxed EnumPlanType under "MpsFlag", even though the value
            // is an enum, not an int.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("MpsFlag", MpsFlag);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (bool)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 根据类型获取默认预测版本的ID
        /// </summary>
        /// <param name="MpsFlag">预测版本类型</param>
        /// <param name="callerobj"></param>
        /// <returns>返回默认预测版本的Id</returns>
        public static int BFForecastVersion_GetDefaultIdByMpsFlag(EnumPlanType MpsFlag, IContextContainer caller)
        {
            // Same "MpsFlag" entry as the existence check; a null reply throws at the int
            // unboxing.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("MpsFlag", MpsFlag);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 查询全部ForecastVersion
        /// </summary>
        /// <param name="callerobj"></param>
        /// <returns>返回ForecastVersionDs数据集</returns>
        public static ForecastVsDs BFForecastVersion_LoadAll(IContextContainer caller)
        {
            // An empty parameter set asks for every forecast version.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (ForecastVsDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="ds">ForecastVersion数据集</param>
        /// <param name="callerobj"></param>
        public static void BFForecastVersion_Save(ForecastVsDs ds, IContextContainer caller)
        {
            // RequiresNew, with the dataset as the payload; the reply is not used.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.DataObject = ds;
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }

        /// <summary>
        /// 根据预测版本Id返回预测版本代码
        /// </summary>
        /// <param name="ForecastVsId"></param>
        /// <param name="callerobj"></param>
        /// <returns>返回预测版本代码</returns>
        public static string BFForecastVersion_GetVersionById(int ForecastVsId, IContextContainer caller)
        {
            // The key is "ForecastVsId"; the string reply passes through, null included.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("ForecastVsId", ForecastVsId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (string)retobj.Datas.DataObject;
        }
        #endregion 预测版本
        #region private methods
        /// <summary>
        /// 构造ClientActionBase
        /// </summary>
        /// <returns></returns>
        private static IClientActionBase __ConstructClientActionBase()
        {

            // StackTrace(1, false) skips this helper's own frame and collects no file information,
            // so frame 0 is the public method that called the helper. Each overload builds its own
            // trace instead of delegating, because delegating would add a frame.
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, false);

            System.Diagnostics.StackFrame callerMethod = null;
            if (st.FrameCount > 0)
            {
                callerMethod = callerMethod = st.GetFrame(0);
            }

            // Every call from this class goes to the "SelsaRo.U8.MPS.BF" component. This overload
            // always uses EnterpriseServiceOption.Required, so the remote work joins the caller's
            // transaction or starts one if there is none. Reads use this overload.
            return _ConstructClientActionBase("SelsaRo.U8.MPS.BF", callerMethod.GetMethod().Name, EnterpriseServiceOption.Required);
        }

        /// <summary>
        /// 构造ClientActionBase
        /// </summary>
        /// <returns></returns>
        private static IClientActionBase __ConstructClientActionBase(EnterpriseServiceOption transType)
        {

            // Same frame logic as the parameterless overload; only the transaction option comes
            // from the argument.
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, false);

            System.Diagnostics.StackFrame callerMethod = null;
            if (st.FrameCount > 0)
            {
                callerMethod = callerMethod = st.GetFrame(0);
            }

            // Callers pass RequiresNew for saves and Supported for BFMpsProcess_GetPlanCode. The
            // value is forwarded unchanged with the same component name.
            return _ConstructClientActionBase("SelsaRo.U8.MPS.BF", callerMethod.GetMethod().Name, transType);
        }
        #endregion
        #region MpsParameter
        /// <summary>
        /// The plan type goes under the key "Type", not "PlanType" as in the plan code and project
        /// calls.
        /// </summary>
        public static MpsParameterDs BFMpsParameter_LoadByPlanType(EnumPlanType planType, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Type", planType);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (MpsParameterDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// RequiresNew, with the MpsParameterDs as the payload; the dataset returned comes from the
        /// reply.
        /// </summary>
        public static MpsParameterDs BFMpsParameter_Save(MpsParameterDs parameterDs, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.DataObject = parameterDs;

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (MpsParameterDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// 作为最新预测执行日期
        /// </summary>
        /// <param name="LstProDate"></param>
        /// <param name="planType"></param>
        /// <param name="callerobj"></param>
        public static void BFMpsParameter_SetLstProDate(DateTime LstProDate, EnumPlanType planType, IContextContainer caller)
        {
            // A persist parameter with only named entries, "Type" and "LstProDate", and no
            // DataObject, running under RequiresNew.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.Add("Type", planType);
            parameterBase.Add("LstProDate", LstProDate);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }
        /// <summary>
        /// The "Type" key matches BFMpsParameter_SetLstProDate. The reply must be a boxed DateTime,
        /// and null throws.
        /// </summary>
        public static DateTime BFMpsParameter_GetLstProDate(EnumPlanType planType, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Type", planType);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (DateTime)retobj.Datas.DataObject;
        }
        #endregion MpsParameter

        #region PlanProject
        /// <summary>
        /// 新建数据
        /// </summary>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static PlanProjectDs BFPlanProject_NewEmpty(IContextContainer caller)
        {
            // Makes no remote call. It builds the typed dataset locally and returns it with a
            // single row.
            PlanProjectDs dsPlanProject = new PlanProjectDs();

            // NewPlanProjectRow only creates a row with the table's schema and column defaults; it
            // is not part of the table until added.
            PlanProjectDs.PlanProjectRow prow = dsPlanProject.PlanProject.NewPlanProjectRow();
            // After AddPlanProjectRow the row belongs to the PlanProject table, with RowState
            // Added.
            dsPlanProject.PlanProject.AddPlanProjectRow(prow);

            return dsPlanProject;
        }
        /// <summary>
        /// The plan type goes under "PlanType"; the default project comes back as a PlanProjectDs.
        /// </summary>
        public static PlanProjectDs BFPlanProject_GetDefaultPlanProject(EnumPlanType PlanType, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PlanType", PlanType);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (PlanProjectDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="projectDs"></param>
        /// <param name="callerobj"></param>
        /// <returns></returns>
        public static PlanProjectDs BFPlanProject_Save(PlanProjectDs projectDs, IContextContainer caller)
        {
            // RequiresNew; the saved dataset returned is taken from the reply, not from projectDs.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.DataObject = projectDs;

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (PlanProjectDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// The code goes under "PlanCode", and the reply is unboxed as an Int32.
        /// </summary>
        public static int BFPlanProject_GetIdByPlanCode(string PlanCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PlanCode", PlanCode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int)retobj.Datas.DataObject;
        }

        /// <summary>
        /// The key is "PlanCodeId", and a null reply throws at the unboxing.
        /// </summary>
        public static int BFPlanProject_GetIdByPlanCodeId(int PlanCodeId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PlanCodeId", PlanCodeId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int)retobj.Datas.DataObject;
        }
        /// <summary>
        /// The key is spelled "Projectid" with a lower-case i, unlike the "ProjectId" key used by
        /// the update and delete calls below.
        /// </summary>
        public static PlanProjectDs BFPlanProject_LoadByProjectId(int Projectid, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("Projectid", Projectid);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (PlanProjectDs)retobj.Datas.DataObject;
        }

        /// <summary>
        /// The plan type goes under "PlanType"; the reply is unboxed as the project id.
        /// </summary>
        public static int BFPlanProject_GetIdByActiveFlag(EnumPlanType PlanType, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PlanType", PlanType);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (int)retobj.Datas.DataObject;
        }
        /// <summary>
        /// Two named entries, "ProjectId" and "ActiveFlag", are added on one line to a persist
        /// parameter with no DataObject; the call runs under RequiresNew.
        /// </summary>
        public static void BFPlanProject_UpdateActiveFlag(int ProjectId, bool ActiveFlag, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.Add("ProjectId", ProjectId); parameterBase.Add("ActiveFlag", ActiveFlag);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }
        /// <summary>
        /// The project id goes under "ProjectId", with RequiresNew; the reply is not read.
        /// </summary>
        public static void BFPlanProject_DeleteProjectIdData(int ProjectId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.RequiresNew);
            IPersistParameterBase parameterBase = new PersistParameterBase();
            parameterBase.Add("ProjectId", ProjectId);
            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
        }
        /// <summary>
        /// The key is "PlanCodeId", as in BFPlanProject_GetIdByPlanCodeId, but the whole default
        /// project is returned.
        /// </summary>
        public static PlanProjectDs BFPlanProject_LoadDefaultByPlanCodeId(int PlanCodeId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PlanCodeId", PlanCodeId);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (PlanProjectDs)retobj.Datas.DataObject;
        }
        /// <summary>
        /// The same default-project load, keyed by code under "PlanCode" instead of by id.
        /// </summary>
        public static PlanProjectDs BFPlanProject_LoadDefaultByPlanCode(string PlanCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase parameterBase = new QueryParameterBase();
            parameterBase.Add("PlanCode", PlanCode);

            IServiceReturn retobj = BFDExecutor.Execute(clientActionBase, parameterBase, caller);
            return (PlanProjectDs)retobj.Datas.DataObject;
        }
        #endregion
    }
}
