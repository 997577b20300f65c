using System;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// The working days (wa_wgworkday) or hours (wa_wgworkhour) of work-group members in a period, the
    /// base of assignments by time worked.
    /// </summary>
    public class DAWGStatWorkDay : DAPRBaseClass
    {
        private readonly bool _isWorkDay;

        public DAWGStatWorkDay(bool isWorkDay) : base(isWorkDay ? "wa_wgworkday" : "wa_wgworkhour", "ckey")
        {
            _isWorkDay = isWorkDay;
        }

        public bool IsWorkDay
        {
            get { return _isWorkDay; }
        }

        /// <summary>
        /// Makes the rows of the period again for the members of the wage class's work groups (of a
        /// department and a work group, when given): the rows not audited are dropped, then each member
        /// gets one row with the days of the period it was in the group (working days), or none to fill
        /// (hours). With GetDataFromTM the days are those the attendance (tm_attendance: cpsn_num, ddate)
        /// has for the member in the period.
        /// </summary>
        public Result MakeData(string cGZGradeNum, string cDept, string cWorkGroup, string sDate, string eDate, bool GetDataFromTM)
        {
            Result result = new Result();
            try
            {
                string days = !_isWorkDay ? "null"
                    : GetDataFromTM ? "(select count(distinct t.ddate) from tm_attendance t where t.cpsn_num = m.cpsn_num and t.ddate >= @p1 and t.ddate <= @p2)"
                    : "datediff(day, case when m.centerdate > @p1 then m.centerdate else @p1 end, case when m.cleavedate is not null and m.cleavedate < @p2 then m.cleavedate else @p2 end) + 1";
                string where = " g.cgzgradenum = @p0 and (@p3 = '' or g.cdepcode = @p3) and (@p4 = '' or g.cwgcode = @p4)"
                    + " and m.centerdate <= @p2 and (m.cleavedate is null or m.cleavedate >= @p1)";
                object[] values = { cGZGradeNum, Convert.ToDateTime(sDate), Convert.ToDateTime(eDate), cDept ?? "", cWorkGroup ?? "" };
                using (DASrv db = new DASrv())
                {
                    db.BeginTransaction();
                    db.Exec("delete from " + _tableCode + " where bisaudit = 0 and cbegindate = @p1 and cenddate = @p2 and cwgname in"
                        + " (select g.cwgcode from wa_prworkgroup g where g.cgzgradenum = @p0 and (@p3 = '' or g.cdepcode = @p3) and (@p4 = '' or g.cwgcode = @p4))", values);
                    db.Exec("insert into " + _tableCode + " (ckey, cgzgradenum, cwgname, cpsn_num, cdeptcode, cbegindate, cenddate, nvalue, bisaudit)"
                        + " select newid(), @p0, g.cwgcode, m.cpsn_num, m.cdepcode, @p1, @p2, " + days + ", 0"
                        + " from wa_prworkgroup g join wa_prworkgroupmember m on m.cwgname = g.cwgcode where" + where
                        + " and not exists (select 1 from " + _tableCode + " x where x.cpsn_num = m.cpsn_num and x.cwgname = g.cwgcode and x.cbegindate = @p1 and x.cenddate = @p2)", values);
                    db.Commit();
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "生成工作日数据 MakeData " + e.Message;
            }
            return result;
        }
    }
}
