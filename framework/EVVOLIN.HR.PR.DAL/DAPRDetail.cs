using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// The piece-rate details (计件明细) of persons (wa_prdetail) or of work groups (wa_prteamdetail):
    /// prices, calculation by the items' formulas, audit, and the import of manufacturing reports
    /// (the view wa_v_prmanufacture: one row per report of a person on an operation of a production order).
    /// </summary>
    public class DAPRDetail : DAPRBaseClass
    {
        private readonly PRType _type;

        public DAPRDetail(PRType type) : base(type == PRType.Team ? "wa_prteamdetail" : "wa_prdetail", "ckey")
        {
            _type = type;
        }

        public PRType PRDetailType
        {
            get { return _type; }
        }

        public new Result GetPRData(out PRTableData td, string sqlWhere, string sqlOrder, int pageSize, int pageIndex)
        {
            td = null;
            Result result = base.GetPRData(ref td, sqlWhere, sqlOrder, pageSize, pageIndex);
            if (td == null)
                td = new PRTableData(KeyCode);
            return result;
        }

        /// <summary>The first and last working day of a work group ("1900-01-01" and "2099-12-31" for none).</summary>
        public void GetTeamStartEndDate(string cWGCode, out string beginDate, out string endDate)
        {
            DataTable data = DASrv.Get("select cbegindate, cenddate from wa_prworkgroup where cwgcode = @p0", cWGCode);
            beginDate = data.Rows.Count == 0 || ToText(data.Rows[0]["cbegindate"]) == "" ? "1900-01-01" : ToText(data.Rows[0]["cbegindate"]);
            endDate = data.Rows.Count == 0 || ToText(data.Rows[0]["cenddate"]) == "" ? "2099-12-31" : ToText(data.Rows[0]["cenddate"]);
        }

        /// <summary>
        /// Sets the price elements of a row from the price table (wa_prprice): the price row whose
        /// condition elements (single elements) all equal the row's.
        /// </summary>
        public Result GetPrice(ref PRRowData rd, PRFields flds)
        {
            Result result = new Result();
            try
            {
                List<string> conditions = new List<string>();
                List<object> values = new List<object>();
                List<string> shown = new List<string>();
                PRFields priceFields = LoadFields("wa_prprice");
                foreach (PRField f in priceFields)
                {
                    if (f.EleType != (int)ElementType.prSingle || f.IsUsed != 1 || flds[f.Code] == null)
                        continue;
                    object v = rd[f.Code];
                    conditions.Add("isnull(" + f.Code + ", '') = @p" + values.Count);
                    values.Add(v is PRValue ? ((PRValue)v).Value : Convert.ToString(v));
                    shown.Add(v is PRValue ? ((PRValue)v).Display : Convert.ToString(v));
                }
                DataTable price = DASrv.Get("select * from wa_prprice where " + (conditions.Count == 0 ? "1=0" : string.Join(" and ", conditions.ToArray())), values.ToArray());
                if (price.Rows.Count == 0)
                {
                    result.ErrMsg = "没有找到[" + string.Join(",", shown.ToArray()) + "]的单价";
                    return result;
                }
                foreach (PRField f in priceFields)
                    if (f.EleType == (int)ElementType.prPrice && flds[f.Code] != null)
                        rd[f.Code] = ToText(price.Rows[0][f.Code]);
                if (rd.Operate == OperateType.None && rd.ExistInBase)
                    rd.Operate = OperateType.Modify;
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "取得单价 GetPrice " + e.Message;
            }
            return result;
        }

        /// <summary>
        /// Calculates the amount items of the rows meeting a condition (SQL): each used item with a
        /// formula (an expression on the table's columns), in its order of calculation.
        /// </summary>
        public Result Calculate(PRFields formulas, string sqlWhere)
        {
            return Calculate(formulas, sqlWhere, new object[0]);
        }

        /// <summary>Calculates the rows given, as they are stored, and gives them back as calculated.</summary>
        public Result Calculate(PRFields formulas, ref PRTableData td)
        {
            List<object> keys = new List<object>();
            foreach (PRRowData rd in td)
                if (rd.Operate != OperateType.Delete && rd.ExistInBase)
                    keys.Add(rd.Key);
            string where = _tableCode + ".bisaudit = 0 and " + _tableCode + "." + KeyCode + " in (" + DASrv.Marks(0, keys.Count) + ")";
            Result result = Calculate(formulas, where, keys.ToArray());
            if (result.Success && keys.Count > 0)
            {
                PRTableData calculated = new PRTableData(KeyCode);
                calculated.ColFields = Fields;
                foreach (DataRow row in DASrv.Get("select * from " + _tableCode + " where " + where, keys.ToArray()).Rows)
                {
                    PRRowData rd = ToRow(row, Fields);
                    PRRowData before = td[rd.Key];
                    foreach (PRField f in Fields)
                        if (f.DataType == (int)Model.DataType.PRRef && before != null)
                            rd[f.Code] = before[f.Code];
                    calculated.Add(rd);
                }
                td = calculated;
            }
            return result;
        }

        private Result Calculate(PRFields formulas, string sqlWhere, object[] values)
        {
            Result result = new Result();
            try
            {
                using (DASrv db = new DASrv())
                {
                    db.BeginTransaction();
                    foreach (PRItem item in formulas)
                        if (item.IsUsed == 1 && item.Content.Trim() != "" && Fields[item.Code] != null)
                            db.Exec("update " + _tableCode + " set " + item.Code + " = (" + item.Content + ") where " + sqlWhere, values);
                    db.Commit();
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ErrMsg = e.Message;
                result.ExceptionMsg = "计算 Calculate " + e.Message;
            }
            return result;
        }

        /// <summary>The persons paid by a department in a wage class (cpsn_num, cpsn_name).</summary>
        public PRTableData GetPayDepPsn(string cGZGradeNum, string cDepCode)
        {
            return Rows("select w.cpsn_num, p.cpsn_name from wa_psn w join hr_hi_person p on p.cpsn_num = w.cpsn_num"
                + " where w.cgzgradenum = @p0 and w.cdept_num = @p1 and w.bprcal = 1 order by w.cpsn_num", "cpsn_num", cGZGradeNum, cDepCode);
        }

        /// <summary>
        /// Gathers the manufacturing reports of the wage class's piece-rate persons in the month, the
        /// department condition (SQL after cdepcode) and the filter (XML: StartPRDate, EndPRDate,
        /// StartMoCode, EndMoCode) into a table of the name given, and gives its rows: person, date,
        /// department, order, order row and operation, with the count elements of the fields taken from
        /// their manufacturing field and the inventory, equipment and operation with their names.
        /// </summary>
        public ADODB.Recordset GetDataFromManufacture(PRFields flds, string cGZGradeNum, string sYear, string sMonth, string depAuth, string param, string tmpTable)
        {
            string start = "1900-01-01", end = "2099-12-31", moStart = "", moEnd = "";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(param);
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("*/*"))
            {
                string value = e.GetAttribute("Value");
                switch (e.GetAttribute("Code").ToLowerInvariant())
                {
                    case "startprdate": if (value != "") start = value; break;
                    case "endprdate": if (value != "") end = value; break;
                    case "startmocode": moStart = value; break;
                    case "endmocode": moEnd = value; break;
                }
            }
            string counts = "";
            foreach (PRField f in flds)
                if (f.EleType == (int)ElementType.prCount && (f.Manufacture != "" || f.ManufactureFld != ""))
                    counts += ", sum(isnull(v." + (f.ManufactureFld != "" ? f.ManufactureFld : f.Manufacture) + ", 0)) as " + f.Code;
            DASrv.Run("select v.cpsn_num, p.cpsn_name, v.cprdate, v.cdepcode as cdeptcode_code, d.cdepname as cdeptcode, v.cpoid, v.iporowid, v.iwpid,"
                + " v.cinvcode as cinvcode_code, max(v.cinvname) as cinvcode, v.ceqcode as ceqcode_code, max(v.ceqname) as ceqcode,"
                + " v.cprocedureid as cprocedureid_code, max(v.cprocedurename) as cprocedureid" + counts
                + " into " + tmpTable + " from wa_v_prmanufacture v join hr_hi_person p on p.cpsn_num = v.cpsn_num left join department d on d.cdepcode = v.cdepcode"
                + " where v.cpsn_num in (select cpsn_num from wa_psn where cgzgradenum = @p0 and bprcal = 1) and year(v.cprdate) = @p1 and month(v.cprdate) = @p2"
                + " and v.cprdate >= @p3 and v.cprdate <= @p4 and (@p5 = '' or v.cpoid >= @p5) and (@p6 = '' or v.cpoid <= @p6) and v.cdepcode " + depAuth
                + " group by v.cpsn_num, p.cpsn_name, v.cprdate, v.cdepcode, d.cdepname, v.cpoid, v.iporowid, v.iwpid, v.cinvcode, v.ceqcode, v.cprocedureid",
                cGZGradeNum, int.Parse(sYear), int.Parse(sMonth), Convert.ToDateTime(start), Convert.ToDateTime(end), moStart, moEnd);
            object affected;
            return MngDataAccess.U8Cnn.Execute("select * from " + tmpTable, out affected, -1);
        }

        public void DropTmpTableFromManufacture(string tmpTable)
        {
            DASrv.Run("if object_id(@p0) is not null drop table " + tmpTable, tmpTable);
        }

        /// <summary>
        /// New rows for a batch entry of the month: one per price row with the elements given (byPrice),
        /// else one per piece-rate person of the wage class.
        /// </summary>
        public Result GetBatchDetailData(PRFields eles, out PRTableData td, bool byPrice, string cGZGradeNum, string sYear, string sMonth)
        {
            Result result = new Result();
            td = new PRTableData(KeyCode);
            td.ColFields = Fields;
            try
            {
                DataTable source = byPrice
                    ? DASrv.Get("select * from wa_prprice")
                    : DASrv.Get("select w.cpsn_num, p.cpsn_name, w.cdept_num as cdeptcode from wa_psn w join hr_hi_person p on p.cpsn_num = w.cpsn_num where w.cgzgradenum = @p0 and w.bprcal = 1", cGZGradeNum);
                foreach (DataRow row in source.Rows)
                {
                    PRRowData rd = NewRow(Fields, "");
                    foreach (DataColumn column in source.Columns)
                    {
                        if (byPrice && eles[column.ColumnName] == null || Fields[column.ColumnName] == null || column.ColumnName == KeyCode)
                            continue;
                        if (rd[column.ColumnName] is PRValue)
                            ((PRValue)rd[column.ColumnName]).Value = ((PRValue)rd[column.ColumnName]).Display = ToText(row[column]);
                        else
                            rd[column.ColumnName] = ToText(row[column]);
                    }
                    if (!byPrice && rd["cpsn_name"] is PRValue)
                    {
                        ((PRValue)rd["cpsn_name"]).Value = ToText(row["cpsn_num"]);
                        ((PRValue)rd["cpsn_name"]).Display = ToText(row["cpsn_name"]);
                    }
                    rd["cgzgradenum"] = cGZGradeNum;
                    rd["iyear"] = sYear;
                    rd["imonth"] = sMonth;
                    rd["bisaudit"] = false;
                    td.Add(rd);
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "取得批量明细 GetBatchDetailData " + e.Message;
            }
            return result;
        }
    }
}
