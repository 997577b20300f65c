using System;
using System.Data;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// What the piece-rate module as a whole reads and sets: the start dates of the account's modules
    /// (UFSystem UA_Account_sub), the year-end states, the module parameters (wa_prparam: ccode, cvalue)
    /// and the limits of the demo version (at most 40 piece-rate persons and 3 months of records).
    /// </summary>
    public class DAPRPublic
    {
        private const int DemoPersons = 40;
        private const int DemoMonths = 3;

        public bool DemoCheckPsn()
        {
            return Convert.ToInt32(DASrv.Value("select count(distinct cpsn_num) from wa_psn where bprcal = 1")) <= DemoPersons;
        }

        public bool DemoCheckMonth()
        {
            return Convert.ToInt32(DASrv.Value("select count(*) from (select distinct iyear, imonth from wa_prdetail union select distinct iyear, imonth from wa_prteamdetail) m")) <= DemoMonths;
        }

        /// <summary>The start date (yyyy-MM-dd) of a module of the sign-in's account; "" when it has not started.</summary>
        public string GetStartDate(string subSysID)
        {
            return SubSysStartDate(subSysID);
        }

        internal static string SubSysStartDate(string subSysID)
        {
            object date = DASrv.Value("select dsubsysused from UFSystem..UA_Account_sub where cacc_id = @p0 and csub_id = @p1 and iyear = 9999", MngDataAccess.AccountID, subSysID);
            return date is DateTime ? ((DateTime)date).ToString("yyyy-MM-dd") : "";
        }

        /// <summary>Whether the year still has accounting months that the piece-rate wages have not sealed.</summary>
        public bool CheckThisYearOver(string cIYear, string cAcc_ID)
        {
            return Convert.ToInt32(DASrv.Value("select count(*) from UFSystem..ua_period p where p.cacc_id = @p0 and p.iyear = @p1"
                + " and not exists (select 1 from wa_prmonthend m where m.iyear = p.iyear and m.imonth = p.iid)", cAcc_ID, int.Parse(cIYear))) > 0;
        }

        /// <summary>Whether the year before has sealed all its months (or the account has no year before).</summary>
        public bool CheckLastYearOver(string cIYear, string cAcc_ID)
        {
            int last = int.Parse(cIYear) - 1;
            return Convert.ToInt32(DASrv.Value("select count(*) from UFSystem..ua_period p where p.cacc_id = @p0 and p.iyear = @p1"
                + " and not exists (select 1 from wa_prmonthend m where m.iyear = p.iyear and m.imonth = p.iid)", cAcc_ID, last)) == 0;
        }

        /// <summary>Whether the account may do piece-rate wages: not when the FC module runs them.</summary>
        public bool PRFromFC()
        {
            return SubSysStartDate("FC") == "";
        }

        public bool PriceCanModify()
        {
            return Param("PriceCanModify");
        }

        public void SetPriceCanModify(bool bValue)
        {
            SetParam("PriceCanModify", bValue);
        }

        public bool PRIsStart()
        {
            return Param("PRStart");
        }

        public void SetPRStart(bool bValue)
        {
            SetParam("PRStart", bValue);
        }

        public bool WGIsStart()
        {
            return Param("WGStart");
        }

        public void SetWGStart(bool bValue)
        {
            SetParam("WGStart", bValue);
        }

        private static bool Param(string code)
        {
            return Convert.ToString(DASrv.Value("select cvalue from wa_prparam where ccode = @p0", code)) == "1";
        }

        private static void SetParam(string code, bool value)
        {
            DASrv.Run("update wa_prparam set cvalue = @p1 where ccode = @p0; if @@rowcount = 0 insert into wa_prparam (ccode, cvalue) values (@p0, @p1)", code, value ? "1" : "0");
        }
    }
}
