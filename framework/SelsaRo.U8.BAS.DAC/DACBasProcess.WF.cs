using System;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The stock of a lot, the workflow control of an event and the making of a calendar (SQLCBasProcess).</summary>
    public partial class DACBasProcess
    {
        /// <summary>How many current stock rows the inventory has in the warehouse with the lot (any lot when empty) and free items.</summary>
        public int GetCntByLotNo(string invCode, string[] frees, string whCode, string lotNo)
        {
            return GetInt("GetCntByLotNo", _AndFrees(frees, "@InvCode", invCode, "@WhCode", whCode, "@LotNo", lotNo));
        }

        /// <summary>Whether a workflow controls the event of the business object in the account and year of the sign-in.</summary>
        public bool ControlByWF(string bizObjectId, string bizEventId)
        {
            object controlled = Execute("ControlByWF", "@cBizObjectId", bizObjectId, "@cBizEventId", bizEventId,
                "@iYear", _ContextHelper.OperDate.Year, "@cAcc_Id", _ContextHelper.UserAccountId, "@bControlled", null)["@bControlled"];
            return controlled is bool && (bool)controlled;
        }

        /// <summary>Makes the days of the calendar of the code in the account from the hours of each weekday (Sunday first).</summary>
        public void GenCalendar(string code, string desc, DateTime sDate, DateTime eDate, decimal[] wkHours, bool replace)
        {
            Execute("GenCalendar", "@cAcc_Id", _ContextHelper.UserAccountId, "@v_code", code, "@v_desc", desc, "@v_sdate", sDate, "@v_edate", eDate,
                "@v_wkhours1", wkHours[0], "@v_wkhours2", wkHours[1], "@v_wkhours3", wkHours[2], "@v_wkhours4", wkHours[3],
                "@v_wkhours5", wkHours[4], "@v_wkhours6", wkHours[5], "@v_wkhours7", wkHours[6], "@v_replaceFlag", replace);
        }
    }
}
