using System;
using System.Collections.Generic;
using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// The monthly piece-rate amounts (wa_pramount of persons, wa_prteamamount of work groups,
    /// wa_provertime of overtime): gathered from the audited details (or, for a work-group assignment,
    /// from the assignment results), and handed to the wage data (wa_gzdata).
    /// </summary>
    public class DAPRAmount : DAPRBaseClass
    {
        private readonly PRType _type;
        public bool IsWGAssign;

        public DAPRAmount(PRType type) : base(type == PRType.Team ? "wa_prteamamount" : type == PRType.PROverTime ? "wa_provertime" : "wa_pramount", "ckey")
        {
            _type = type;
        }

        public PRType PRAmountType
        {
            get { return _type; }
        }

        private string Source
        {
            get { return IsWGAssign ? "wa_wgassign" : _type == PRType.Team ? "wa_prteamdetail" : "wa_prdetail"; }
        }

        private string Owner
        {
            get { return _type == PRType.Team && !IsWGAssign ? "cwgcode" : "cpsn_num"; }
        }

        private string Month(string sqlWhere)
        {
            return " cgzgradenum = @p0 and iyear = @p1 and imonth = @p2" + (sqlWhere == null || sqlWhere.Trim() == "" ? "" : " and (" + sqlWhere + ")");
        }

        /// <summary>Fails when amounts of the wage class and month are already there.</summary>
        public Result CheckAmountPay(string sqlWhere, string gZGradeNum, int year, int month)
        {
            Result result = new Result();
            result.Success = Convert.ToInt32(DASrv.Value("select count(*) from " + _tableCode + " where" + Month(sqlWhere), gZGradeNum, year, month)) == 0;
            if (!result.Success)
                result.ErrMsg = year + "年" + month + "月已经生成过计件工资";
            return result;
        }

        public Result DelAmountPay(string sqlWhere, string gZGradeNum, int year, int month)
        {
            Result result = new Result();
            try
            {
                DASrv.Run("delete from " + _tableCode + " where" + Month(sqlWhere), gZGradeNum, year, month);
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "删除计件工资 DelAmountPay " + e.Message;
            }
            return result;
        }

        /// <summary>Gathers the month's audited amounts by person (or work group) into the amount table: the amount items among the fields.</summary>
        public Result CollectPRPay(PRFields flds, string sqlWhere, string gZGradeNum, int year, int month)
        {
            Result result = new Result();
            try
            {
                string items = "", sums = "";
                foreach (PRFieldBaseClass f in flds)
                    if ((f.EleType == (int)ElementType.prItem || f.EleType == (int)ElementType.EleAssign) && Fields[f.Code] != null)
                    {
                        items += ", " + f.Code;
                        sums += ", sum(isnull(" + f.Code + ", 0))";
                    }
                DASrv.Run("insert into " + _tableCode + " (ckey, cgzgradenum, iyear, imonth, " + Owner + items + ")"
                    + " select newid(), @p0, @p1, @p2, " + Owner + sums + " from " + Source + " where bisaudit = 1 and" + Month(sqlWhere) + " group by " + Owner,
                    gZGradeNum, year, month);
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "生成计件工资 CollectPRPay " + e.Message;
            }
            return result;
        }

        /// <summary>Success when the month before is sealed, or the month is the first of the year.</summary>
        public Result CheckWALastMonthIsOff(Month m, string cGZGradeNum)
        {
            Result result = new Result();
            int month = int.Parse(m.AccMonth);
            result.Success = month <= 1 || MonthIsOff(cGZGradeNum, int.Parse(m.AccYear), month - 1);
            if (!result.Success)
                result.ErrMsg = m.AccYear + "年" + (month - 1) + "月还没有封存";
            return result;
        }

        /// <summary>Fails, naming them, when the wage data of persons with amounts in the month is already audited (bchecked).</summary>
        public Result GetCurGZDataCheckedPsn(string sqlWhere, string gZGradeNum, int year, int month)
        {
            Result result = new Result();
            List<string> names = new List<string>();
            foreach (DataRow row in DASrv.Get("select cpsn_num from wa_gzdata where bchecked = 1 and cgzgradenum = @p0 and iyear = @p1 and imonth = @p2"
                + " and cpsn_num in (select cpsn_num from " + _tableCode + " where" + Month(sqlWhere) + ")", gZGradeNum, year, month).Rows)
                names.Add(ToText(row[0]));
            result.Success = names.Count == 0;
            if (!result.Success)
                result.ErrMsg = "以下人员的工资数据已经审核：" + string.Join(",", names.ToArray());
            return result;
        }

        /// <summary>Writes the month's amounts into the persons' wage data, item by item (the wage data's columns of the same codes).</summary>
        public void UpdateWA(string sqlWhere, string gZGradeNum, int year, int month)
        {
            string sets = "";
            foreach (PRFieldBaseClass f in Fields)
                if (f.EleType == (int)ElementType.prItem || f.EleType == (int)ElementType.EleAssign)
                    sets += (sets == "" ? "" : ", ") + "g." + f.Code + " = a." + f.Code;
            if (sets != "")
                DASrv.Run("update g set " + sets + " from wa_gzdata g join " + _tableCode + " a on a.cpsn_num = g.cpsn_num and a.cgzgradenum = g.cgzgradenum and a.iyear = g.iyear and a.imonth = g.imonth"
                    + " where isnull(g.bchecked, 0) = 0 and a.cgzgradenum = @p0 and a.iyear = @p1 and a.imonth = @p2" + (sqlWhere == null || sqlWhere.Trim() == "" ? "" : " and (" + sqlWhere + ")"),
                    gZGradeNum, year, month);
        }
    }
}
