/*
 * Process services for the basic archives. Each method reads its typed values from the parameter,
 * calls one business-object method and passes the result to _Return with the same parameter.
 * _NewBO unwraps the parameter before any key is read, because C# evaluates the receiver before
 * the arguments. SetCalendar instead hands the whole parameter to a BFCalendarProcess facade.
 */
using System;
using System.Collections;
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>
    /// The processes of the basic archives: the calendar's days made, numbered and saved, parts and
    /// order lines queued for their lead times, the stock of a lot, voucher templates and workflow
    /// control.
    /// </summary>
    public partial class BFBasProcess
    {
        public IServiceReturn SetCalendar(IQueryParameterBase param)
        {
            // The inner facade is a separate object, so it gets this facade's context before the
            // call. Its _NewBO passes the user context from that inner facade to the business
            // object.
            BFCalendarProcess facade = new BFCalendarProcess();
            facade.context = context;
            return facade.SetCalendar(param);
        }

        public IServiceReturn SetCalendarSeq(IQueryParameterBase param)
        {
            // The keys here are spelled calendarId, sDate and eDate, not CalendarId as in
            // BFCalendar. Each value must be boxed as exactly the type it is cast to, or the
            // unboxing throws.
            return _Return(param, _NewBO<BOCalendar>(param).SetCalendarSeq((int)param["calendarId"], (DateTime)param["sDate"], (DateTime)param["eDate"]));
        }

        public IServiceReturn SaveCalendar(IPersistParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).SaveCalendar((CalendarDs)param.DataObject));
        }

        public IServiceReturn UpdSfcPart(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBasProcess>(param).UpdSfcPart((int)param["PartId"]));
        }

        public IServiceReturn UpdBomPart(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBasProcess>(param).UpdBomPart((int)param["PartId"]));
        }

        public IServiceReturn UpdSfcMOrder(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBasProcess>(param).UpdSfcMOrder((int)param["MoDId"]));
        }

        public IServiceReturn GetCntByLotNo(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBasProcess>(param).GetCntByLotNo((string)param["InvCode"], (string[])param["FreeItems"], (string)param["WhCode"], (string)param["LotNo"]));
        }

        public IServiceReturn GetVoucherId(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).GetVoucherId((string)param["Voucher"]));
        }

        public IServiceReturn ControlByWF(IQueryParameterBase param)
        {
            // Args must be a Hashtable; BOBasProcess.ControlByWF reads BizObjectId and BizEventId
            // from it as strings.
            return _Return(param, _NewBO<BOBasProcess>(param).ControlByWF((Hashtable)param["Args"]));
        }
    }
}
