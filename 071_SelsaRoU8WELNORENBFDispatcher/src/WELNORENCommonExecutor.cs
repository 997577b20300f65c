/*
 * Wraps server business-function calls behind static methods. Each method builds a client action,
 * puts named values into a query parameter bag, runs it through BFDExecutor.Execute with the
 * caller's context, and casts the returned data object or named entries to the expected type. The
 * target method name is never written out: the two private builders read the name of the method
 * that called them from the stack, so each public wrapper's own name selects the server method.
 * The only shared state is two synchronized tables holding the period start and end dates per
 * caller token; every other call goes to the server each time.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.BizBase;
using System.Diagnostics;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public partial class WELNORENCommonExecutor : ExecutorObject
    {
        /// <summary>
        /// These two dates are kept for the life of the app domain by the sign-in session (token)
        /// of the caller that asked for them, so each account, year and login date keeps its own.
        /// </summary>
        private static readonly Hashtable __minDates = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Filled by BFSystem_GetMaxSystemDate in the same way BFSystem_GetMinSystemDate fills
        /// __minDates; nothing here removes entries, so a token keeps the first answer it got.
        /// </summary>
        private static readonly Hashtable __maxDates = Hashtable.Synchronized(new Hashtable());

        #region BF Voucher
        /// <summary>
        /// Uses the main-operation option; the reply is cast to Hashtable, so any other type throws
        /// InvalidCastException while a null reply comes back as null.
        /// </summary>
        public static Hashtable BFVoucher_GetVoucherIDFormula(string voucherType, IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntMainOper);
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("VoucherType", voucherType);

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (Hashtable)aReturn.Datas.DataObject;
        }


        public static bool BFVoucher_DataSynchronization(string voucherType, IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntMainOper);
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("VoucherType", voucherType);
            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            // Unboxing to bool throws if the server replies with null or with any non-bool value.
            return (bool)aReturn.Datas.DataObject;
        }

        /// <summary>
        /// 获取单据编号
        /// </summary>
        /// <param name="voucherType"></param>
        /// <param name="docParam"></param>
        /// <param name="isRealID"></param>
        /// <returns></returns>
        public static string BFVoucher_GetVoucherID(string voucherType, Hashtable docParam, bool isRealID, IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntMainOper);
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("VoucherType", voucherType);
            // The isRealID flag is passed through unchanged; the private dummy and real wrappers
            // below differ only in this flag.
            _aPara.Add("PreFields", docParam);
            _aPara.Add("IsRealID", isRealID);

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (string)aReturn.Datas.DataObject;
        }

        /// <summary>
        /// Delegates with null field values, so this overload and the four-argument one build the
        /// same action.
        /// </summary>
        public static string BFVoucher_GetVoucherID(string voucherType, bool isRealID, IContextContainer caller)
        {
            return BFVoucher_GetVoucherID(voucherType, null, isRealID, caller);
        }

        /// <summary>
        /// Both private wrappers reach the server through the four-argument overload, which is
        /// where the action is built, so the stack lookup yields BFVoucher_GetVoucherID as the
        /// method name, not the wrapper's name.
        /// </summary>
        private static string BFVoucher_GetDummyVoucherID(string voucherType, IContextContainer caller)
        {
            return BFVoucher_GetVoucherID(voucherType, false, caller);
        }

        private static string BFVoucher_GetRealVoucherID(string voucherType, IContextContainer caller)
        {
            return BFVoucher_GetVoucherID(voucherType, true, caller);
        }


        /// <summary>
        /// Unlike BFVoucher_GetVoucherID, the caller supplies the numbering formula and the field
        /// values to fill it, under separate keys.
        /// </summary>
        public static string BFVoucher_GetVoucherIDUsingBillField(string voucherType, string voucherIDFormula, Hashtable fieldValues, bool isRealID, IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntMainOper);
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("VoucherType", voucherType);
            _aPara.Add("VoucherIDFormula", voucherIDFormula);
            _aPara.Add("FieldValues", fieldValues);
            _aPara.Add("IsRealID", isRealID);

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (string)aReturn.Datas.DataObject;
        }

        #endregion


        #region BF Bill
        public static void BFBill_GetID(string voucherType, int amount, out int headID, out int detailID, IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("VoucherType", voucherType);
            _aPara.Add("Amount", amount);

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            // Both entries are unboxed as int, so a missing key or a value of another numeric type
            // throws before the method returns.
            headID = (int)aReturn.Datas["HeadID"];
            detailID = (int)aReturn.Datas["DetailID"];
        }
        #endregion


        #region BF System

        /// <summary>
        /// 业务日期, 用于单据处理、统计等与业务关联的功能, 通常应该等于登录日期
        /// </summary>
        /// <returns></returns>
        public static DateTime BFSystem_GetSystemDate(IContextContainer caller)
        {
            //在服务端不用最头的一层Call来自Web/Win，好处是支持后台(定时任务)和前端(Web/Win).还有就是获取行业开始/结束日期，不用将这些日期传到服务端 
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
            // No parameters are added; the three date methods send the same option, an empty bag
            // and the same caller, so only the method name taken from the stack tells their
            // requests apart.
            IQueryParameterBase _aPara = new QueryParameterBase();

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (DateTime)aReturn.Datas.DataObject;
        }

        /// <summary>
        /// 当前期间最小的允许日期 = 当期期字段中的开始日期
        /// </summary>
        /// <returns></returns>
        public static DateTime BFSystem_GetMinSystemDate(IContextContainer caller)
        {
            // A null token is keyed as the empty string, so every caller without a token shares
            // one cached date.
            string session = caller.context.calledContext.token ?? string.Empty;
            // The check and the store are separate synchronized operations: two threads that miss
            // together both query the server, and the later store is the one kept.
            if (!__minDates.ContainsKey(session))
            {
                //在服务端不用最头的一层Call来自Web/Win，好处是支持后台(定时任务)和前端(Web/Win).还有就是获取行业开始/结束日期，不用将这些日期传到服务端 
                IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
                IQueryParameterBase _aPara = new QueryParameterBase();

                IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
                __minDates[session] = (DateTime)aReturn.Datas.DataObject;
            }
            // Reading back from the table gives the hit path and the miss path a single return;
            // the boxed DateTime unboxes directly.
            return (DateTime)__minDates[session];
        }

        /// <summary>
        /// 当前期间允许的默认日期 = 登录日期
        /// </summary>
        /// <returns></returns>
        public static DateTime BFSystem_GetDefaultSystemDate(IContextContainer caller)
        {
            // The default date is the caller's own login date, so it is asked for on every call
            // and not kept for the process like the minimum and maximum dates.
            //在服务端不用最头的一层Call来自Web/Win，好处是支持后台(定时任务)和前端(Web/Win).还有就是获取行业开始/结束日期，不用将这些日期传到服务端 
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
            IQueryParameterBase _aPara = new QueryParameterBase();

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (DateTime)aReturn.Datas.DataObject;
        }

        /// <summary>
        /// 当前期间最大的允许日期 = 当期期字段中的结束日期
        /// </summary>
        /// <returns></returns>
        public static DateTime BFSystem_GetMaxSystemDate(IContextContainer caller)
        {
            // Uses the same per-token caching as BFSystem_GetMinSystemDate, kept in its own table
            // so the start and end dates for one token never overwrite each other.
            string session = caller.context.calledContext.token ?? string.Empty;
            if (!__maxDates.ContainsKey(session))
            {
                //在服务端不用最头的一层Call来自Web/Win，好处是支持后台(定时任务)和前端(Web/Win).还有就是获取行业开始/结束日期，不用将这些日期传到服务端 
                IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
                IQueryParameterBase _aPara = new QueryParameterBase();
                
                IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
                __maxDates[session] = (DateTime)aReturn.Datas.DataObject;
            }
            return (DateTime)__maxDates[session];
        }

        /// <summary>
        /// 当前服务器所在时区
        /// </summary>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static TimeZone BFSystem_GetSystemTimeZone(IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
            IQueryParameterBase _aPara = new QueryParameterBase();

            // Passes false as the extra argument, as the culture test also does; the reply is read
            // with as, so a value that is not a TimeZone gives null instead of throwing.
            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller, false);
            return aReturn.Datas.DataObject as TimeZone;

        }

        public static string BFSystem_GetRemoteID(IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
            IQueryParameterBase _aPara = new QueryParameterBase();

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (string)aReturn.Datas.DataObject;
        }


        /// <summary>
        /// 获取用户姓名
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static string BFSystem_GetUserName(string userID, IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("UserID", userID);
            
            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (string)aReturn.Datas.DataObject;
        }

        /// <summary>
        /// Because arguments is a params array, a call with no extra strings sends an empty array
        /// under Arguments; the reply is returned as object with no cast.
        /// </summary>
        public static object BFSystem_GetSystemInfo(string infoKey, IContextContainer caller, params string[] arguments)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("InfoKey", infoKey);
            _aPara.Add("Arguments", arguments);
            
            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return aReturn.Datas.DataObject;
        }

        public static bool BFSystem_ClientServerHasSameCulture(IContextContainer caller)
        {
            // Builds a one-row table whose DateTime column holds the client's local now, so the
            // time travels inside a DataTable rather than as a bare value.
            DataTable _testTable = new DataTable("TestCulture");
            _testTable.Columns.Add("TestCol", typeof(DateTime));

            DataRow _row = _testTable.NewRow();
            DateTime _serverDate = DateTime.Now;
            _row["TestCol"] = _serverDate;
            _testTable.Rows.Add(_row);
            // AcceptChanges moves the row from Added to Unchanged before the table is sent.
            _testTable.AcceptChanges();

            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("TestTable", _testTable);

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller, false);
            string rstStr = aReturn.Datas.DataObject as string;
            // The result is true only when the reply equals the client time formatted as
            // yyyy-MM-dd HH:mm:ss. The format drops fractional seconds, so a client time of
            // 10:15:30.750 matches a reply showing the same date and 10:15:30. A null or
            // non-string reply gives false.
            return rstStr == _serverDate.ToString("yyyy-MM-dd HH:mm:ss");
        }

        #endregion


        #region BFDTF相关
        /// <summary>
        /// All three entries are added even when dataObj is null.
        /// </summary>
        public static object BFDTF_GetDataByCondition(DataSet dataObj, string docType, string condition, IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase(EnterpriseServiceOption.EntCommonQuery);
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("DataObject", dataObj);
            _aPara.Add("DocType", docType);
            _aPara.Add("Condition", condition);
            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return aReturn.Datas.DataObject;
        }

        public static object BFDTF_GetDataByCondition(string docType, string condition, IContextContainer caller)
        {
            // Delegates with a null DataObject, so both overloads reach the same server method
            // name.
            return BFDTF_GetDataByCondition(null, docType, condition, caller);
        }

        #endregion




        #region WELNORENCommonBO.BF
        public static StandardBomDs BFU8M_GetLastStandardBom(IContextContainer caller)
        {
            // Built through the parameterless builder, so this call uses the main-operation
            // option.
            IClientActionBase _aCA = __ConstructClientActionBase();
            IQueryParameterBase _aPara = new QueryParameterBase();

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (StandardBomDs)aReturn.Datas.DataObject;
        }
        #endregion


        #region TestBinaryFormatter

        /// <summary>
        /// 测试序列化是否成功
        /// </summary>
        /// <param name="timeSecond"></param>
        /// <returns></returns>
        public static string BFU8M_TestBinaryFormatter(int timeSecond, IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase();
            IQueryParameterBase _aPara = new QueryParameterBase();
            // The timeSecond value is sent under the key TimeOut; the reply must be a string or
            // null, or the cast throws.
            _aPara.Add("TimeOut", timeSecond);

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            return (string)aReturn.Datas.DataObject;

        }

        #endregion

        /// <summary>
        /// StackTrace(1, false) skips this builder's own frame, so frame 0 is the method that
        /// called it. That method's name becomes the target method under one fixed class name.
        /// Renaming a public wrapper therefore changes which server method it reaches, and the
        /// builder must be called directly from the wrapper, since any helper in between would
        /// supply its own name.
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase()
        {
            StackTrace _sfTrace = new StackTrace(1, false);
            StackFrame method = _sfTrace.GetFrame(0);
            return _ConstructClientActionBase("SelsaRo.U8.WELNORENCommon.BF", method.GetMethod().Name, EnterpriseServiceOption.EntMainOper);
        }

        /// <summary>
        /// Does the same stack lookup as the parameterless builder, but with the transaction option
        /// chosen by the wrapper, for example EntCommonQuery for the system queries.
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase(EnterpriseServiceOption transType)
        {
            StackTrace _sfTrace = new StackTrace(1, false);
            StackFrame method = _sfTrace.GetFrame(0);

            return _ConstructClientActionBase("SelsaRo.U8.WELNORENCommon.BF", method.GetMethod().Name, transType);
        }

        /// <summary>
        /// GetBESortSeqDefine
        /// </summary>
        /// <returns></returns>
        public static DataSet BFU8M_GetBESortSeqDefine(IContextContainer caller)
        {
            IClientActionBase _aCA = __ConstructClientActionBase();
            IQueryParameterBase _aPara = new QueryParameterBase();

            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            // The reply is cast to DataSet, so null passes through as null and any other type
            // throws.
            return (DataSet)aReturn.Datas.DataObject;
        }

        #region 得到当前单据是否为第一张、最后一张
        public static void BFU8M_GetDataNavigateInfo(string uipName, object currentID, out bool isFirst, out bool isLast, IContextContainer caller)
        {

            IClientActionBase _aCA = __ConstructClientActionBase();
            IQueryParameterBase _aPara = new QueryParameterBase();
            _aPara.Add("UIPName", uipName);
            _aPara.Add("CurrentID", currentID);
            IServiceReturn aReturn = BFDExecutor.Execute(_aCA, _aPara, caller);
            // Both flags are unboxed from named entries, so a missing or non-bool entry throws.
            isLast = (bool)aReturn.Datas["IsLast"];
            isFirst = (bool)aReturn.Datas["IsFirst"];
        }
        #endregion


    }

}
