/*
 * Exposes work-calendar delete, undo and save as named UI tasks. Each task casts the bound DP
 * object to ICalendarCommand, runs one command, and returns "OK". Any exception, including a
 * failed cast, is pushed to the UI and turns the result into "Error". Undo and save reload the
 * voucher data afterwards.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.WELNOREN.DP
{
    public class CalendarUIPController : UIPController
    {
        /// <summary>
        /// 删除安排
        /// </summary>
        [Task("CalendarDelete")]
        public string CalendarDelete()
        {
            try
            {
                ICalendarCommand dp = (ICalendarCommand)this._DPObject;
                // The bool result is not read; the task reports "Error" only when an exception is
                // thrown.
                dp.CalendarDelete();

                return "OK";
            }
            catch (Exception e)
            {
                this._PushException(e);
            }
            return "Error";
        }

        /// <summary>
        /// 撤消
        /// </summary>
        [Task("CalendarUnDo")]
        public string CalendarUnDo()
        {
            try
            {
                ICalendarCommand dp = (ICalendarCommand)this._DPObject;
                dp.CalendarUndo();
                // Reload comes after the command, so the screen shows the state that results from
                // the undo.
                this._LoadVoucherData();
                
                return "OK";
            }
            catch (Exception e)
            {
                this._PushException(e);
            }
            return "Error";
        }

        /// <summary>
        /// 保存
        /// </summary>
        [Task("CalendarSave")]
        public string CalendarSave()
        {
            try
            {
                ICalendarCommand dp = (ICalendarCommand)this._DPObject;
                dp.CalendarSave();
                // Reloaded after saving, so the form shows the stored data.
                this._LoadVoucherData();

                return "OK";
            }
            catch (Exception e)
            {
                this._PushException(e);
            }
            return "Error";
        }
    }
}
