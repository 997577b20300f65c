/*
 * Exposes static wrappers that each forward one request to the remote "SelsaRo.U8.BAS.BF" service
 * and turn the reply into a typed result. Each non-delegating wrapper follows the same three
 * steps. It builds a client action whose action name is read from the wrapper's own method name by
 * walking the stack. It fills a query parameter object with named values. It then passes both,
 * with the caller context, to Execute and reads the answer from sr.Datas.DataObject. The two
 * decimal overloads move a fractional argument to the next whole number above its truncated value
 * and delegate to the matching int overload. The calendar save sends a persist parameter carrying
 * a whole dataset instead of named keys.
 */
using System;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public partial class BASExecutor
    {
        /// <summary>
        /// 通用删除
        /// </summary>
        /// <param name="type">实体类型</param>
        /// <param name="id">实体ID</param>
        /// <param name="caller">调用者</param>
        /// <returns>返回值>=0认为成功，否则认为失败</returns>
        public static int BFEntityRemover_Remove(SelsaRo.U8.WELNOREN.Common.EnumEntityRemoverType type, int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The parameterless builder is used here, so the action name passed on is
            // 'BFEntityRemover_Remove' with the TransSave option; Type and Id are the only inputs.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            // The enum is added as the enum value itself, not converted to an int first.
            query.Add("Type", type);
            query.Add("Id", id);
            // Convert.ToInt32 is applied to the reply, so a boxed long, decimal or numeric string
            // is accepted; a null reply gives 0, which the documented rule counts as success.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }

        /// <summary>
        /// 产品结构可修改性校验
        /// </summary>
        /// <param name="type">实体类型：1 -版本；2 -物料清单；</param>
        /// <param name="id">实体ID</param>
        /// <param name="caller">调用者</param>
        /// <returns>返回值true可修改</returns>
        public static bool BFEntityRemover_CanBeEdit(SelsaRo.U8.WELNOREN.Common.EnumEntityRemoverType type, int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Passes TransQuery explicitly, unlike Remove above, which takes the default
            // TransSave, although both send the same Type and Id keys.
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.TransQuery);
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Type", type);
            query.Add("Id", id);
            // The reply goes through Convert.ToBoolean: a null reply yields false (not editable)
            // and any non-zero number yields true; a string must read True or False or a
            // FormatException is thrown.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }


        /// <summary>
        ///	设置工作日历
        /// </summary>
        /// <param name="calCode">日历代码</param>
        /// <param name="calDesc">日历描述</param>
        /// <param name="sDate">开始日期</param>
        /// <param name="eDate">结束日期</param>
        /// <param name="wkHour1">周日工时</param>
        /// <param name="wkHour2">周一工时</param>
        /// <param name="wkHour3">周二工时</param>
        /// <param name="wkHour4">周三工时</param>
        /// <param name="wkHour5">周四工时</param>
        /// <param name="wkHour6">周五工时</param>
        /// <param name="wkHour7">周六工时</param>
        /// <param name="replaceFlag">替换标志</param>
        /// <param name="caller">上下文</param>
        public static bool BFCalendarProcess_SetCalendar(string calCode,string calDesc,System.DateTime sDate,System.DateTime eDate,decimal wkHour1,decimal wkHour2,decimal wkHour3,decimal wkHour4,decimal wkHour5,decimal wkHour6,decimal wkHour7,byte replaceFlag, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Shares its entire body with BFBasProcess_SetCalendar further down; only the method
            // name differs, and that name alone selects which action receives the request.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("calCode", calCode);
            query.Add("calDesc", calDesc);
            // sDate and eDate are sent as given; the wrapper does not check that sDate is not
            // after eDate.
            query.Add("sDate", sDate);
            query.Add("eDate", eDate);
            // wkHour1 through wkHour7 run Sunday to Saturday per the parameter docs, so a five-day
            // week of 8 hours is passed as 0, 8, 8, 8, 8, 8, 0 in that order.
            query.Add("wkHour1", wkHour1);
            query.Add("wkHour2", wkHour2);
            query.Add("wkHour3", wkHour3);
            query.Add("wkHour4", wkHour4);
            query.Add("wkHour5", wkHour5);
            query.Add("wkHour6", wkHour6);
            query.Add("wkHour7", wkHour7);
            // replaceFlag is sent unchanged as a byte.
            query.Add("replaceFlag", replaceFlag);
            // The result is unboxed with a direct (System.Boolean) cast, so the reply must be a
            // boxed bool: null raises NullReferenceException and an int or string raises
            // InvalidCastException, unlike the Convert.ToBoolean wrappers.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Boolean)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据日历目录代码得到日历目录的ID，如果没找到返回一个小于0的ID
        /// </summary>
        /// <param name="code">日历目录代码</param>
        /// <param name="caller">上下文</param>
        public static int BFCalendar_GetCalendarIdByCode(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The documented not-found signal is a negative id, so callers should test for id < 0
            // rather than only for -1.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            // Convert.ToInt32 maps a null reply to 0, which is not negative and so does not match
            // the not-found rule.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据指定的日期和偏移量，得到偏移后的开始日期
        /// </summary>
        /// <param name="nDate">开始日期</param>
        /// <param name="offset">偏移天数</param>
        /// <param name="caller">上下文</param>
        public static System.DateTime BFCalendar_GetWorkDateByOffset(System.DateTime nDate, int offset, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Resolves to the action name 'BFCalendar_GetWorkDateByOffset'; the decimal overload
            // below reaches this same body, so both overloads share one action name.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            // The key 'Offset' is capitalized while 'nDate' is not; each key is sent with the
            // exact spelling written here.
            query.Add("nDate", nDate);
            query.Add("Offset", offset);
            // Convert.ToDateTime accepts a boxed DateTime or a date string; a null reply becomes
            // DateTime.MinValue instead of throwing.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToDateTime(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据指定的日期和偏移量，得到偏移后的开始日期，使用小数偏移量
        /// </summary>
        /// <param name="nDate">开始日期</param>
        /// <param name="offset">偏移天数</param>
        /// <param name="caller">上下文</param>
        public static System.DateTime BFCalendar_GetWorkDateByOffset(System.DateTime nDate, decimal offset, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Math.Truncate drops the fraction toward zero, and the cast to int throws
            // OverflowException when the truncated value lies outside the int range.
            int _offset = (int)(Math.Truncate(offset));
            // Comparing the int with the original decimal detects a fractional part: for 2.3 the
            // truncated 2 differs, while for 2.0 it matches and no step is added.
            if (_offset != offset)
            {
                // Moves a fractional offset one whole day further: 2.3 becomes 3, and -2.3
                // truncates to -2 and then becomes -1.
                _offset = _offset + 1;
            }
            // Delegates to the int overload, which builds the client action itself; the stack
            // lookup there sees the int overload as its caller, and since only the method name is
            // used the action name matches a direct int call.
            return BFCalendar_GetWorkDateByOffset(nDate, _offset, caller);
        }
        /// <summary>
        /// 根据指定的日期和偏移量，得到偏移后的开始日期
        /// </summary>
        /// <param name="id">日历目录ID</param>
        /// <param name="nDate">开始日期</param>
        /// <param name="offset">偏移天数</param>
        /// <param name="caller">上下文</param>
        public static System.DateTime BFCalendar_GetCalWorkDateByOffset(int id, System.DateTime nDate, int offset, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Takes the same inputs as GetWorkDateByOffset plus 'CalendarId', and sends them to
            // the separate action named after this method, which works on an explicit calendar
            // directory.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("nDate", nDate);
            query.Add("Offset", offset);
            query.Add("CalendarId", id);
            // The reply is converted with Convert.ToDateTime, so a null result again comes back as
            // DateTime.MinValue.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToDateTime(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据指定的日期和偏移量，得到偏移后的开始日期
        /// </summary>
        /// <param name="nDate">开始日期</param>
        /// <param name="leadtime">偏移天数</param>
        /// <param name="caller">上下文</param>
        public static System.DateTime BFCalendar_GetWorkDateByLeadtime(System.DateTime nDate, int leadtime, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Mirrors GetWorkDateByOffset but sends the count under 'LeadTime' to the action named
            // after this method, so it reaches a different action even with equal inputs.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("nDate", nDate);
            query.Add("LeadTime", leadtime);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToDateTime(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据指定的日期和偏移量，得到偏移后的开始日期
        /// </summary>
        /// <param name="nDate">开始日期</param>
        /// <param name="leadtime">偏移天数</param>
        /// <param name="caller">上下文</param>
        public static System.DateTime BFCalendar_GetWorkDateByLeadtime(System.DateTime nDate, decimal leadtime, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Uses the same rounding as the decimal offset overload: the cast throws
            // OverflowException outside the int range, a lead time of 1.5 becomes 2, and 3.0 stays
            // 3.
            int _leadtime = (int)(Math.Truncate(leadtime));
            if (_leadtime != leadtime)
            {
                _leadtime = _leadtime + 1;
            }
            // The int overload is called, so the action name resolves to
            // 'BFCalendar_GetWorkDateByLeadtime' from that overload's frame.
            return BFCalendar_GetWorkDateByLeadtime(nDate, _leadtime, caller);
        }
        /// <summary>
        /// 根据工作日历返回两个日期之间的工作偏移
        /// </summary>
        /// <param name="sDate">开始日期</param>
        /// <param name="eDate">结束日期</param>
        /// <param name="caller">上下文</param>
        public static int BFCalendar_GetDaysByDate(System.DateTime sDate, System.DateTime eDate, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Sends both dates under the capitalized keys 'SDate' and 'EDate', unlike the
            // lower-case 'sDate'/'eDate' used by SetCalendar and the Load methods; keep each
            // spelling when editing.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("SDate", sDate);
            query.Add("EDate", eDate);
            // The returned working-day offset is read with Convert.ToInt32, so a null reply
            // becomes 0.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据工作日历返回两个日期之间的工作偏移
        /// </summary>
        /// <param name="id">工作日历目录ID</param>
        /// <param name="sDate">开始日期</param>
        /// <param name="eDate">结束日期</param>
        /// <param name="caller">上下文</param>
        public static int BFCalendar_GetCalDaysByDate(int id, System.DateTime sDate, System.DateTime eDate, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Calendar-specific version of GetDaysByDate: it sends the same date keys with
            // 'CalendarId' added, to its own action.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("SDate", sDate);
            query.Add("EDate", eDate);
            query.Add("CalendarId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据工作日历目录ID得到工作日历目录档案
        /// </summary>
        /// <param name="id">工作日历目录ID</param>
        /// <param name="sDate">开始日期</param>
        /// <param name="eDate">结束日期</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs BFCalendar_LoadById(int id, System.DateTime sDate, System.DateTime eDate, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The id goes under 'CalendarId' while the dates use lower-case keys, a different mix
            // from GetCalDaysByDate.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("CalendarId", id);
            query.Add("sDate", sDate);
            query.Add("eDate", eDate);
            // The direct cast to CalendarDs returns null when the reply is null and throws
            // InvalidCastException when it is another type; the BFBAS870 wrappers use 'as' and
            // return null instead.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据日历目录ID得到工作日历目录数据集
        /// </summary>
        /// <param name="id">日历目录ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs BFCalendar_LoadData(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Sends only 'CalendarId', with no date range, unlike LoadById; both return a
            // CalendarDs through the same direct cast.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("CalendarId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据代码得到工作日历目录档案
        /// </summary>
        /// <param name="code">工作日历目录代码</param>
        /// <param name="sDate">开始日期</param>
        /// <param name="eDate">结束日期</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs BFCalendar_LoadByCode(string code, System.DateTime sDate, System.DateTime eDate, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Has the same date-range shape as LoadById but is keyed by 'Code' instead of
            // 'CalendarId'.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            query.Add("sDate", sDate);
            query.Add("eDate", eDate);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据日历目录代码得到日历目录描述
        /// </summary>
        /// <param name="code">日历目录代码</param>
        /// <param name="caller">上下文</param>
        public static string BFCalendar_GetCalendarDescription(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Uses the same 'Code' key as GetCalendarIdByCode; the action name decides whether an
            // id or a description comes back.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            // Convert.ToString turns a boxed value of any type into text, so a non-string reply
            // does not throw.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToString(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据日历ID返回删除全局日历档
        /// </summary>
        /// <param name="calendarId">日历ID</param>
        /// <param name="caller">上下文调用接口</param>
        public static bool BFCalendar_DeleteCalendar(int calendarId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Passes TransQuery explicitly, whereas GetMinDate and GetMaxDate below use the
            // parameterless builder and thus TransSave.
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.TransQuery);
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("CalendarId", calendarId);
            // Convert.ToBoolean maps a null reply to false.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据日历ID返回日历目录的最小日期
        /// </summary>
        /// <param name="calendarId">日历ID</param>
        /// <param name="caller">上下文调用接口</param>
        public static System.DateTime BFCalendar_GetMinDate(int calendarId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // GetMinDate and GetMaxDate have identical bodies; the method name, as the action
            // name, alone decides which bound is requested.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("CalendarId", calendarId);
            // A null reply comes back as DateTime.MinValue through Convert.ToDateTime.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToDateTime(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据日历ID返回日历目录的最大日期
        /// </summary>
        /// <param name="calendarId">日历ID</param>
        /// <param name="caller">上下文调用接口</param>
        public static System.DateTime BFCalendar_GetMaxDate(int calendarId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Differs from GetMinDate only in the method name, which becomes the action name.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("CalendarId", calendarId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToDateTime(sr.Datas.DataObject);
        }

        /// <summary>
        /// 根据工作日历目录ID得到工作日历目录代码和名称
        /// </summary>
        /// <param name="id">工作日历目录ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs BFCalendar_LoadCodeDesc(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Uses the same single 'CalendarId' key as LoadData; the two reach different actions
            // and both cast the reply to CalendarDs.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("CalendarId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工作日历目录id得到非工作日期
        /// </summary>
        /// <param name="id">工作日历目录ID</param>
        /// <param name="caller">上下文</param>
        public static System.Data.DataSet BFCalendar_GetNoWorkDays(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Returns a plain System.Data.DataSet rather than a typed dataset; the cast yields
            // null on a null reply and throws on any other type.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("CalendarId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Data.DataSet)sr.Datas.DataObject;
        }
        /// <summary>
        ///	设置工作日历
        /// </summary>
        /// <param name="calCode">日历代码</param>
        /// <param name="calDesc">日历描述</param>
        /// <param name="sDate">开始日期</param>
        /// <param name="eDate">结束日期</param>
        /// <param name="wkHour1">周日工时</param>
        /// <param name="wkHour2">周一工时</param>
        /// <param name="wkHour3">周二工时</param>
        /// <param name="wkHour4">周三工时</param>
        /// <param name="wkHour5">周四工时</param>
        /// <param name="wkHour6">周五工时</param>
        /// <param name="wkHour7">周六工时</param>
        /// <param name="replaceFlag">替换标志</param>
        /// <param name="caller">上下文</param>
        public static bool BFBasProcess_SetCalendar(string calCode,string calDesc,System.DateTime sDate,System.DateTime eDate,decimal wkHour1,decimal wkHour2,decimal wkHour3,decimal wkHour4,decimal wkHour5,decimal wkHour6,decimal wkHour7,byte replaceFlag, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Its body is identical to BFCalendarProcess_SetCalendar above, keys and order
            // included; only the action name derived from this method's name differs.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("calCode", calCode);
            query.Add("calDesc", calDesc);
            query.Add("sDate", sDate);
            query.Add("eDate", eDate);
            query.Add("wkHour1", wkHour1);
            query.Add("wkHour2", wkHour2);
            query.Add("wkHour3", wkHour3);
            query.Add("wkHour4", wkHour4);
            query.Add("wkHour5", wkHour5);
            query.Add("wkHour6", wkHour6);
            query.Add("wkHour7", wkHour7);
            query.Add("replaceFlag", replaceFlag);
            // Like its twin, it unboxes with (System.Boolean), so a null or non-bool reply throws.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Boolean)sr.Datas.DataObject;
        }
        /// <summary>
        /// 得到指定批号的批次方式的可用量。
        /// </summary>
        /// <param name="invcode">存货代码</param>
        /// <param name="freeitems">自由项</param>
        /// <param name="whcode">仓库代码</param>
        /// <param name="lotno">批号</param>
        /// <param name="caller">上下文调用接口</param>
        public static int BFBasProcess_GetCntByLotNo(string invcode, string[] freeitems, string whcode, string lotno
            , SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The keys are InvCode, WhCode, LotNo and FreeItems; the free-item array goes under
            // 'FreeItems' with no null or length check here.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("InvCode", invcode);
            query.Add("WhCode", whcode);
            query.Add("LotNo", lotno);
            query.Add("FreeItems", freeitems);
            // Unboxed with (System.Int32): a reply boxed as long or decimal throws
            // InvalidCastException, unlike the Convert.ToInt32 wrappers that accept any numeric
            // type.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Int32)sr.Datas.DataObject;
        }

        /// <summary>
        /// 设置全局日期表的顺序数
        /// </summary>
        /// <param name="calendarId">工作日历目录ID</param>
        /// <param name="sDate">开始日期</param>
        /// <param name="eDate">结束日期</param>
        /// <param name="caller">上下文调用接口</param>
        /// <returns></returns>
        public static bool BFBasProcess_SetCalendarSeq(int calendarId, System.DateTime sDate, System.DateTime eDate, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Uses TransQuery and a lower-case 'calendarId' key, unlike the 'CalendarId' key of
            // the other calendar Load and Get methods.
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.TransQuery);
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("calendarId", calendarId);
            query.Add("sDate", sDate);
            query.Add("eDate", eDate);
            // The bool reply is unboxed directly, so anything but a boxed bool throws.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Boolean)sr.Datas.DataObject;
        }

        /// <summary>
        /// 累计提前期处理Stub
        /// </summary>
        /// <param name="caller">上下文</param>
        /// <returns />
        public static bool BFBasProcess_AccuLeadTimeProcess(SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Adds no keys, so the request carries only the action name, the TransQuery option and
            // the caller context.
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.TransQuery);
            IQueryParameterBase query = new QueryParameterBase();
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Boolean)sr.Datas.DataObject;
        }

        /// <summary>
        /// 保存全局日历档
        /// </summary>
        /// <param name="ds">日历数据集</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs BFBasProcess_SaveCalendar(SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs ds, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // TransQuery is passed here, the same option the CanBeEdit check uses.
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.TransQuery);
            // A persist parameter replaces the keyed query: the whole CalendarDs travels in
            // DataObject and goes into the same Execute call shape as the query wrappers.
            IPersistParameterBase query = new PersistParameterBase();
            query.DataObject = ds;
            // The returned CalendarDs is read from the reply, not from ds, so callers see whatever
            // the action sent back.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.CalendarDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 修改零件的工艺路线累计提前期
        /// </summary>
        /// <param name="partid">零件内码</param>
        /// <param name="caller">上下文</param>
        public static bool BFBasProcess_UpdSfcPart(int partid, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // UpdSfcPart and UpdBomPart share the same 'PartId' key and TransQuery option; only
            // their method names route them to different actions.
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.TransQuery);
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("PartId", partid);
            // Convert.ToBoolean maps null to false and a non-zero number to true.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 修改零件的配方累计提前期
        /// </summary>
        /// <param name="partid">零件内码</param>
        /// <param name="caller">上下文</param>
        public static bool BFBasProcess_UpdBomPart(int partid, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.TransQuery);
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("PartId", partid);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }

        /// <summary>
        /// 在“修改生产订单累计提前期提前期”处理时，调用本方法，用于修改生产订单累计提前期。
        /// </summary>
        /// <param name="modid">生产订单明细内码</param>
        /// <param name="caller">上下文</param>
        public static bool BFBasProcess_UpdSfcMOrder(int modid, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The order detail id is sent under 'MoDId', the same key BFInventory_LoadByMoDId and
            // BFPart_RetrieveByMoDId use.
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.TransQuery);
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("MoDId", modid);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据指定的单据类型和单据号，返回对应的单据内码
        /// </summary>
        /// <param name="voucher">单据类型和单据号，多个用 1（单据类型）,123456（单据号）回车 Alt+13，Alt+10 组合</param>
        /// <param name="caller">上下文</param>
        public static int BFBasProcess_GetVoucherId(string voucher, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The whole composite voucher string goes under one 'Voucher' key; the wrapper does
            // not split it on the separators described above.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Voucher", voucher);
            // Convert.ToInt32 is applied to the reply, so a null reply gives 0.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        ///  向工作流传参导向
        /// </summary>
        /// <param name="ht">工作流参数表</param>
        /// <param name="caller">上下文</param>
        /// <returns />
        public static bool BFBasProcess_ControlByWF(System.Collections.Hashtable ht, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The Hashtable is added as one value under 'Args', not spread into separate keys.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Args", ht);
            // A null reply is read as false through Convert.ToBoolean.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }

        /// <summary>
        /// 根据部门代码返回部门数据集
        /// </summary>
        /// <param name="deptCode">部门代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.DepartmentDs BFDepartment_LoadByCode(string deptCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Sends 'DeptCode', the same key BFDepartment_IsCodeExist uses; the two differ only in
            // action name and return type.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("DeptCode", deptCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.DepartmentDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 验证部门代码的唯一性
        /// </summary>
        /// <param name="deptCode">部门代码</param>
        /// <param name="caller">上下文</param>
        public static bool BFDepartment_IsCodeExist(string deptCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("DeptCode", deptCode);
            // Convert.ToBoolean treats a null reply as false, so the code is reported as not
            // existing.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }

        /// <summary>
        /// Resolves the remote action from the calling method's own name, so each public wrapper's
        /// name is the action invoked on the "SelsaRo.U8.BAS.BF" service. Renaming a wrapper
        /// changes which remote action is called. Calls without an explicit option use TransSave.
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase()
        {
            // Skipping one frame drops this helper itself, so frame 0 is the method that called
            // it; false skips file and line data, which is not needed for the name.
            System.Diagnostics.StackTrace currTrace = new System.Diagnostics.StackTrace(1, false);
            // Only the immediate caller is examined, so this builder must be called directly from
            // the public wrapper; calling it from a shared helper would send the helper's name as
            // the action.
            System.Diagnostics.StackFrame current = currTrace.GetFrame(0);
            // GetMethod().Name carries no parameter types, so overloads such as the int and
            // decimal GetWorkDateByOffset map to one action name.
            return _ConstructClientActionBase("SelsaRo.U8.BAS.BF", current.GetMethod().Name, EnterpriseServiceOption.TransSave);
        }

        /// <summary>
        /// Lets the wrapper choose the transaction option, while keeping the same rule that it must
        /// be called directly from the public wrapper.
        /// </summary>
        private static IClientActionBase __ConstructClientActionBase(EnterpriseServiceOption transType)
        {
            // The stack walk is repeated rather than delegated to the other builder, because one
            // extra helper frame would make frame 0 that builder instead of the wrapper.
            System.Diagnostics.StackTrace currTrace = new System.Diagnostics.StackTrace(1, false);
            System.Diagnostics.StackFrame current = currTrace.GetFrame(0);
            return _ConstructClientActionBase("SelsaRo.U8.BAS.BF", current.GetMethod().Name, transType);
        }
        /// <summary>
        /// 根据ID得到机床档案
        /// </summary>
        /// <param name="id">机床ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.MachineDs BFMachine_LoadById(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The machine id goes under the key 'SoDId' exactly as written; the key, not the
            // parameter name, is what the request carries.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("SoDId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.MachineDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据代码，得到机床档案
        /// </summary>
        /// <param name="emplCode">机床代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.MachineDs BFMachine_LoadByCode(string emplCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The parameter is named emplCode but carries a machine code under 'Code'.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", emplCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.MachineDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据机床代码，返回机床id
        /// </summary>
        /// <param name="emplCode">机床代码</param>
        /// <param name="caller">上下文</param>
        public static int BFMachine_GetIdByCode(string emplCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Shares the 'Code' key with LoadByCode; only the action name changes the reply from a
            // MachineDs to an id.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", emplCode);
            // The id is unboxed with (System.Int32), so a null reply throws NullReferenceException
            // instead of yielding 0.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Int32)sr.Datas.DataObject;
        }

        /// <summary>
        /// 返回指定的因公程引用单档案
        /// </summary>
        /// <param name="applyDId">因公程明细ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.EcnApplyDetailDs BFEcnApplyDetailRef_LoadById(int applyDId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The key 'ApplyDID' ends in upper-case 'ID' and is sent as spelled.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("ApplyDID", applyDId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.EcnApplyDetailDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 返回指定的因公程引用单档案
        /// </summary>
        /// <param name="applyCode">因公程编号</param>
        /// <param name="applySeq">因公程明细行号</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.EcnApplyDetailDs BFEcnApplyDetailRef_LoadByApplyCode(string applyCode, int applySeq, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // A code plus a row number identify one detail line, and both keys are sent together.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("ApplyCode", applyCode);
            query.Add("ApplySeq", applySeq);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.EcnApplyDetailDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 返回所有的可用的共用BOM
        /// </summary>
        /// <param name="caller">上下文调用接口</param>
        /// <returns />
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.BomDs BFBas_LoadAllCommonBomInfo(SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // No keys are added; the action name alone asks for every available common BOM.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            IServiceReturn sr = Execute(client, query, caller);
            // 'as' returns null both when the reply is null and when it is another type, so
            // callers must check for null rather than catch InvalidCastException.
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.BomDs;
        }

        /// <summary>
        /// 根据BomId得到所有的BomId所具有的数据
        /// </summary>
        /// <param name="id">bomId</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.BomDs BFBas_LoadBomById(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The BOM lookups differ only by key: 'BomId' here, 'MoId' and 'BomIds' below, each
            // sent to the action named after its wrapper.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("BomId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.BomDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据MoId得到所有的BomId所具有的数据
        /// </summary>
        /// <param name="id">moId</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.BomDs BFBas_LoadBomByMoId(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("MoId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.BomDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据BomIds得到一组BomId所具有的数据
        /// </summary>
        /// <param name="bomIds">bomIds</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.BomDs BFBas_LoadBomByBomIds(int[] bomIds, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The id array goes under one 'BomIds' key; the wrapper does not check for null or
            // empty arrays.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("BomIds", bomIds);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.BomDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据生产工艺路线ID得到生产工艺路线DS
        /// </summary>
        /// <param name="id">生产工艺路线ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.RoutingDs BFBas_LoadRoutingById(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The routing id is sent under 'PRoutingId', while the order and id-array routing
            // lookups below use 'MoId' and 'RoutingIds'.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("PRoutingId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.RoutingDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据唯一ID返回给定工序的数据结构
        /// </summary>
        /// <param name="id">工序ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.StdOpRefDs BFBas_LoadOperationById(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Operation and resource lookups come in id and code pairs returning the same dataset
            // type; the ById form keys on 'OperationId' and the ByCode form on 'Code'.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("OperationId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.StdOpRefDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据唯一代码返回给定工序的数据结构
        /// </summary>
        /// <param name="code">工序代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.StdOpRefDs BFBas_LoadOperationByCode(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.StdOpRefDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据唯一ID返回指定资源的数据结构
        /// </summary>
        /// <param name="id">资源ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.ResRefDs BFBas_LoadResourceById(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The resource id travels under 'ResId', while the code form below uses 'Code'.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("ResId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.ResRefDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据唯一代码返回指定资源的数据结构
        /// </summary>
        /// <param name="code">资源代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.ResRefDs BFBas_LoadResourceByCode(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.ResRefDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产工艺路线id得到生产工艺路线DS
        /// </summary>
        /// <param name="id">生产工艺路线ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.RoutingDs BFBas_LoadRoutingByMoId(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Despite the parameter name, the value goes under 'MoId', the same key LoadBomByMoId
            // uses.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("MoId", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.RoutingDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据生产工艺路线ids得到生产工艺路线DS
        /// </summary>
        /// <param name="ids">生产工艺路线IDs</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.RoutingDs BFBas_LoadRoutingByRoutingIds(int[] ids, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The array is sent under 'RoutingIds' with no null or empty check in the wrapper.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("RoutingIds", ids);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.RoutingDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 查看是否启用期初
        /// </summary>
        /// <param name="caller">上下文</param>
        public static bool BFBas_IsHYStart(SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // The query has no keys, and the bool result is unboxed directly, so a null reply
            // throws.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Boolean)sr.Datas.DataObject;
        }
        /// <summary>
        /// 从数据库服务器取当前日期 
        /// </summary>
        /// <param name="caller">上下文</param>
        public static System.DateTime BFBas_GetDataBaseDate(SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // GetDataBaseDate and GetDataBaseDateTime have the same body; per the summaries, only
            // the action chosen by the method name separates a date-only value from a
            // date-and-time value.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            // (System.DateTime) unboxing needs a boxed DateTime: a null reply throws, unlike the
            // Convert.ToDateTime wrappers, which return DateTime.MinValue.
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.DateTime)sr.Datas.DataObject;
        }
        /// <summary>
        /// 从数据库服务器取当前日期和时间 
        /// </summary>
        /// <param name="caller">上下文</param>
        public static System.DateTime BFBas_GetDataBaseDateTime(SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            // Same body as GetDataBaseDate; the method name alone changes which action is called.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.DateTime)sr.Datas.DataObject;
        }



        /// <summary>
        /// 根据参照单据代码返回参照单据档案
        /// </summary>
        /// <param name="aCode">参照单据代码</param>
        /// <param name="aCaller">上下文调用接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.ReasonRefDs BFBAS870_LoadReasonRef(string aCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            // The BFBAS870 wrappers take aCaller rather than caller and use 'as' for the reply, so
            // a missing or mismatched result comes back as null instead of throwing.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", aCode);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.ReasonRefDs;
        }
        /// <summary>
        /// 根据求料规则唯一代码返回求料规则
        /// </summary>
        /// <param name="aCode">求料规则唯一代码</param>
        /// <param name="aCaller">上下文接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.CruleRefDs BFBAS870_LoadCruleRef(string aCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            // Uses the same 'Code' key as LoadReasonRef; the action name picks the kind of record.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", aCode);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.CruleRefDs;
        }
        /// <summary>
        /// 根据摘要唯一代码返回指定的摘要档案
        /// </summary>
        /// <param name="aCode">摘要代码</param>
        /// <param name="aCaller">上下文接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.DigestRefDs BFBAS870_LoadDigestRef(string aCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            // This wrapper uses 'DigestCode' instead of the 'Code' key its neighbours use.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("DigestCode", aCode);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.DigestRefDs;
        }
        /// <summary>
        /// 根据编码方案唯一代码返回编码方案档案
        /// </summary>
        /// <param name="aCode">编码方案代码</param>
        /// <param name="aCaller">上下文接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.CodeRefDs BFBAS870_LoadCodeRef(string aCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", aCode);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.CodeRefDs;
        }
        /// <summary>
        /// 根据可供量规则代码得到可供量规则的参照信息
        /// </summary>
        /// <param name="aCode">可供量规则代码</param>
        /// <param name="aCaller">上下文调用接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.ATPRuleRefDs BFBAS870_LoadATPRuleRefByCode(string aCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            // The ATP rule lookups pair a 'Code' form with an 'ID' form, and both return
            // ATPRuleRefDs via 'as'.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", aCode);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.ATPRuleRefDs;
        }
        /// <summary>
        /// 根据可供量规则唯一ID得到可供量规则的参照信息
        /// </summary>
        /// <param name="aID">可供量规则ID</param>
        /// <param name="aCaller">上下文调用接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.ATPRuleRefDs BFBAS870_LoadATPRuleRefByID(int aID, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            // The integer id goes under upper-case 'ID'.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("ID", aID);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.ATPRuleRefDs;
        }
        /// <summary>
        /// 根据计划来源代码返回计划来源档案
        /// </summary>
        /// <param name="aCode">计划来源代码</param>
        /// <param name="aCaller">上下文调用接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PlanCodeRefDs BFBAS870_LoadPlanCodeRefByCode(string aCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            // The plan source lookups repeat the ATP pattern: 'Code' here and 'ID' in the next
            // wrapper.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", aCode);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.PlanCodeRefDs;
        }
        /// <summary>
        /// 根据计划来源ID得到计划来源的参照信息
        /// </summary>
        /// <param name="aID">计划来源ID</param>
        /// <param name="aCaller">上下文调用接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PlanCodeRefDs BFBAS870_LoadPlanCodeRefByID(int aID, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("ID", aID);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.PlanCodeRefDs;
        }

        #region 计量单位组与计量单位的数据操作
        /// <summary>
        /// 根据计量单位组的代码返回计量单位组档案
        /// </summary>
        /// <param name="aGroupCode">计量单位组代码</param>
        /// <param name="aCaller">上下文接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.MetricDs BFMetricUnit_LoadMetricGroup(string aGroupCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            // LoadMetricGroup and LoadMetricGroupAndUnit send the same 'GroupCode' key; only the
            // action name decides whether member units are included.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("GroupCode", aGroupCode);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.MetricDs;
        }
        /// <summary>
        /// 根据计量单位组的代码返回计量单位组及下属计量单位档案
        /// </summary>
        /// <param name="aGroupCode">计量单位组代码</param>
        /// <param name="aCaller">上下文接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.MetricDs BFMetricUnit_LoadMetricGroupAndUnit(string aGroupCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("GroupCode", aGroupCode);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.MetricDs;
        }
        /// <summary>
        /// 根据计量单位的代码返回计量单位档案
        /// </summary>
        /// <param name="aUnitCode">计量单位代码</param>
        /// <param name="aCaller">上下文接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.MetricDs BFMetricUnit_LoadMetricUnit(string aUnitCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            // Looks up a single unit by 'UnitCode', the same key BFMetricUnit_IsCodeExist uses.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("UnitCode", aUnitCode);
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.MetricDs;
        }
        /// <summary>
        /// 根据计量单位组的代码和计量单位的代码返回计量单位档案
        /// </summary>
        /// <param name="aGroupCode">计量单位组代码</param>
        /// <param name="aUnitCode">计量单位代码</param>
        /// <param name="aCaller">上下文接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.MetricDs BFMetricUnit_LoadMetricUnitByGroup(string aGroupCode, string aUnitCode, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
        {
            // Sends both the group and unit codes, so the unit is looked up within that group.
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("GroupCode", aGroupCode);
            query.Add("UnitCode", aUnitCode);
            // As with the other metric wrappers, 'as' returns null for a null or differently typed
            // reply.
            IServiceReturn sr = Execute(client, query, aCaller);
            //返回值处理
            return sr.Datas.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BAS.MetricDs;
        }
        #endregion

    }
}
