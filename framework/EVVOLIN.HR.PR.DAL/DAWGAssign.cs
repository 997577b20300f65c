using System;
using System.Collections.Generic;
using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// The work-group assignment records (台账, wa_wgassign): one per member of a work group and team
    /// detail, calculated by the steps of the group's project (wa_prworkgroup.cassigntype); each step's
    /// value is kept as a process record (wa_wgassignprocess).
    /// </summary>
    public class DAWGAssign : DAPRBaseClass
    {
        public DAWGAssign() : this("wa_wgassign")
        {
        }

        protected DAWGAssign(string tableCode) : base(tableCode, "ckey")
        {
        }

        private static string Range(string wgWhere)
        {
            return " cgzgradenum = @p0 and iyear = @p1 and imonth = @p2 and iassigntype = @p3 and cprdate >= @p4 and cprdate <= @p5"
                + (wgWhere == null || wgWhere.Trim() == "" ? "" : " and (" + wgWhere + ")");
        }

        /// <summary>The number of audited records in the range.</summary>
        public int CheckAssignRecordsIsAudit(string cGZGradeNum, int year, int month, int assignType, string beginDate, string endDate, string wgWhere)
        {
            return Convert.ToInt32(DASrv.Value("select count(*) from wa_wgassign where bisaudit = 1 and" + Range(wgWhere),
                cGZGradeNum, year, month, assignType, Convert.ToDateTime(beginDate), Convert.ToDateTime(endDate)));
        }

        /// <summary>
        /// Makes the records of the range again: those not audited are dropped, then each audited team
        /// detail of the range gives one record per member of its work group on that day.
        /// </summary>
        public Result GetAssignRecords(string cGZGradeNum, int year, int month, int assignType, string beginDate, string endDate, string wgWhere)
        {
            Result result = new Result();
            try
            {
                object[] values = { cGZGradeNum, year, month, assignType, Convert.ToDateTime(beginDate), Convert.ToDateTime(endDate) };
                using (DASrv db = new DASrv())
                {
                    db.BeginTransaction();
                    db.Exec("delete from wa_wgassign where bisaudit = 0 and" + Range(wgWhere), values);
                    db.Exec("insert into wa_wgassign (ckey, cteamkey, cgzgradenum, iyear, imonth, iassigntype, cwgcode, cpsn_num, cdeptcode, cprdate, bisaudit)"
                        + " select newid(), t.ckey, t.cgzgradenum, t.iyear, t.imonth, @p3, t.cwgname, m.cpsn_num, m.cdepcode, t.cprdate, 0"
                        + " from wa_prteamdetail t join wa_prworkgroupmember m on m.cwgname = t.cwgname and m.centerdate <= t.cprdate and (m.cleavedate is null or m.cleavedate >= t.cprdate)"
                        + " where t.bisaudit = 1 and t.cgzgradenum = @p0 and t.iyear = @p1 and t.imonth = @p2 and t.cprdate >= @p4 and t.cprdate <= @p5"
                        + " and not exists (select 1 from wa_wgassign a where a.cteamkey = t.ckey and a.cpsn_num = m.cpsn_num)"
                        + (wgWhere == null || wgWhere.Trim() == "" ? "" : " and t.cwgname in (select cwgcode from wa_prworkgroup where " + wgWhere + ")"), values);
                    db.Commit();
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "取得分配记录 GetAssignRecords " + e.Message;
            }
            return result;
        }

        /// <summary>Reads the rows of td again, in an order.</summary>
        public Result GetPRTableDataByTD(ref PRTableData td, string sqlOrder)
        {
            List<object> keys = Keys(td);
            PRTableData read = null;
            Result result = GetPRData(ref read, _tableCode + "." + KeyCode + " in (" + DASrv.Marks(0, keys.Count) + ")", sqlOrder, 0, 0, keys.ToArray());
            if (result.Success)
                td = read;
            return result;
        }

        /// <summary>
        /// Calculates the records given by the steps of their work groups' projects, in order (only the
        /// step of the item cPRItem, table.code, when given): each step sets its item to its formula
        /// (an expression on the record's columns) and keeps the values as process records.
        /// </summary>
        public Result CalcuteAssignResult(PRTableData td, string cPRItem)
        {
            Result result = new Result();
            try
            {
                List<object> keys = Keys(td);
                string item = cPRItem == null ? "" : cPRItem.Substring(cPRItem.LastIndexOf('.') + 1);
                using (DASrv db = new DASrv())
                {
                    db.BeginTransaction();
                    DataTable steps = db.Query("select distinct g.cwgcode, s.cstepcode, s.citemname, s.cformula, s.iorder from wa_wgassignstep s"
                        + " join wa_prworkgroup g on g.cassigntype = s.cprojectcode join wa_wgassign a on a.cwgcode = g.cwgcode"
                        + " where a.ckey in (" + DASrv.Marks(0, keys.Count) + ") order by g.cwgcode, s.iorder", keys.ToArray());
                    foreach (DataRow step in steps.Rows)
                    {
                        string code = Convert.ToString(step["citemname"]).Trim();
                        if (item != "" && !string.Equals(code, item, StringComparison.OrdinalIgnoreCase) || Convert.ToString(step["cformula"]).Trim() == "")
                            continue;
                        List<object> values = new List<object>(keys);
                        values.Add(Convert.ToString(step["cwgcode"]));
                        values.Add(Convert.ToString(step["cstepcode"]));
                        string where = " ckey in (" + DASrv.Marks(0, keys.Count) + ") and cwgcode = @p" + keys.Count + " and bisaudit = 0";
                        db.Exec("update wa_wgassign set " + code + " = (" + step["cformula"] + ") where" + where, values.ToArray());
                        db.Exec("delete from wa_wgassignprocess where cstepcode = @p" + (keys.Count + 1) + " and cassignkey in (select ckey from wa_wgassign where" + where + ");"
                            + " insert into wa_wgassignprocess (ckey, cassignkey, cstepcode, cpsn_num, nvalue) select newid(), ckey, @p" + (keys.Count + 1) + ", cpsn_num, " + code
                            + " from wa_wgassign where" + where, values.ToArray());
                    }
                    db.Commit();
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ErrMsg = e.Message;
                result.ExceptionMsg = "分配计算 CalcuteAssignResult " + e.Message;
            }
            return result;
        }

        /// <summary>The process records of the results given.</summary>
        public Result GetWGAssignProcess(PRTableData assignResults, out PRTableData assignProcess)
        {
            Result result = new Result();
            assignProcess = new PRTableData("ckey");
            try
            {
                List<object> keys = Keys(assignResults);
                assignProcess = Rows("select p.*, s.cstepdesc from wa_wgassignprocess p left join wa_wgassignstep s on s.cstepcode = p.cstepcode"
                    + " where p.cassignkey in (" + DASrv.Marks(0, keys.Count) + ") order by p.cassignkey, s.iorder", "ckey", keys.ToArray());
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "取得分配过程 GetWGAssignProcess " + e.Message;
            }
            return result;
        }

        private static List<object> Keys(PRTableData td)
        {
            List<object> keys = new List<object>();
            foreach (PRRowData rd in td)
                keys.Add(rd.Key);
            return keys;
        }
    }
}
