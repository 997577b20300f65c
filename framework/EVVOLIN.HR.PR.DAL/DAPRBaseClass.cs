using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// The data access of one piece-rate table. Its fields are the table's items in the HR data
    /// dictionary (hr_sys_itemdict), with the element attributes of wa_pritem (type, use, formula,
    /// manufacturing source, lookup); its rows are keyed by KeyCode. Reference fields are read with the
    /// name of the record they refer to.
    /// Tables of the account database this layer uses besides the dictionary: wa_pritem (elements and
    /// items), wa_prassociate (lookups of associate elements), wa_prparam (module parameters),
    /// wa_prmonthend (sealed months of a wage class), wa_gzgrade (wage classes), wa_primportset and
    /// wa_prxmlimporter (import settings), and the piece-rate tables named by each class.
    /// </summary>
    public class DAPRBaseClass
    {
        protected string _tableCode;
        protected string _keyCode;
        private PRFields _fields;

        public DAPRBaseClass(string tableCode, string keyCode)
        {
            _tableCode = tableCode;
            _keyCode = keyCode;
        }

        public string KeyCode
        {
            get { return _keyCode; }
        }

        public string PRTableCode
        {
            get { return _tableCode; }
        }

        /// <summary>The fields of the table, read once.</summary>
        public PRFields Fields
        {
            get
            {
                if (_fields == null)
                    _fields = LoadFields(_tableCode);
                return _fields;
            }
        }

        /// <summary>Forgets the fields read, so that the next use reads them again.</summary>
        protected void ClearFields()
        {
            _fields = null;
        }

        public static PRFields LoadFields(string tableCode)
        {
            PRFields fields = new PRFields();
            DataTable data = DASrv.Get("select d.citemcode as ccode, d.vitemname as cname, d.iitemtype as idatatype, d.iitemlen as idatalength, d.iitemdec as idatadec,"
                + " d.vreferenceobj as crefobject, d.bsysflag as bissys, d.vdefault, e.ieletype, isnull(e.bisused, 1) as bisused, e.ccontent, e.cmanufacture, e.cmanufacturefld, e.iassid,"
                + " a.ctablecode as asstable, a.citemcode as assitem, a.csql as asssql"
                + " from hr_sys_itemdict d left join wa_pritem e on e.ccode = d.citemcode left join wa_prassociate a on a.iassid = e.iassid"
                + " where d.ctablecode = @p0 order by d.ishoworder", tableCode);
            foreach (DataRow row in data.Rows)
            {
                PRField f = new PRField();
                ReadField(f, row);
                f.DefaultValue = Text(row["vdefault"]);
                f.AssTable = Text(row["asstable"]);
                f.AssItem = Text(row["assitem"]);
                f.AssSql = Text(row["asssql"]);
                f.SelByImport = true;
                fields.Add(f);
            }
            return fields;
        }

        /// <summary>The attributes of a field from a row of wa_pritem's columns.</summary>
        internal static void ReadField(PRField f, DataRow row)
        {
            f.Code = Text(row["ccode"]);
            f.Name = Text(row["cname"]);
            f.EleType = Int(row["ieletype"]);
            f.DataType = Int(row["idatatype"]);
            f.DataLength = Int(row["idatalength"]);
            f.DataDec = Int(row["idatadec"]);
            f.IsSys = Int(row["bissys"]);
            f.IsUsed = Int(row["bisused"]);
            f.RefObject = Text(row["crefobject"]);
            f.AssID = row["iassid"] == DBNull.Value ? -1 : Int(row["iassid"]);
            f.Manufacture = Text(row["cmanufacture"]);
            f.ManufactureFld = Text(row["cmanufacturefld"]);
            f.Content = Text(row["ccontent"]);
        }

        /// <summary>A new row to add, every field empty (a reference as an empty PRValue), with a new key.</summary>
        protected PRRowData NewRow(PRFields fields, string emptyNumber)
        {
            PRRowData rd = new PRRowData();
            foreach (PRField f in fields)
                rd[f.Code] = f.DataType == (int)Model.DataType.PRRef ? (object)new PRValue()
                    : f.DataType == (int)Model.DataType.PRInt || f.DataType == (int)Model.DataType.PRDecimal ? emptyNumber : "";
            rd.Key = Guid.NewGuid().ToString().ToUpper();
            rd[KeyCode] = rd.Key;
            rd.Operate = OperateType.Add;
            rd.NeedCheck = true;
            return rd;
        }

        /// <summary>
        /// The rows meeting a condition (SQL on the table's columns, named with the table), in an order,
        /// a page of pageSize rows (pageIndex from 1) or, for a pageSize of 0 or less, all.
        /// </summary>
        public Result GetPRData(ref PRTableData td, string sqlWhere, string sqlOrder, int pageSize, int pageIndex)
        {
            return GetPRData(ref td, sqlWhere, sqlOrder, pageSize, pageIndex, new object[0]);
        }

        /// <summary>The same, with the values of the condition's parameters @p0, @p1, ...</summary>
        protected Result GetPRData(ref PRTableData td, string sqlWhere, string sqlOrder, int pageSize, int pageIndex, object[] values)
        {
            Result result = new Result();
            try
            {
                PRFields fields = Fields;
                string select = _tableCode + ".*", from = _tableCode;
                int i = 0;
                foreach (PRField f in fields)
                {
                    string key, display;
                    if (f.DataType != (int)Model.DataType.PRRef || f.RefObject == "")
                        continue;
                    DARef.RefFields(f.RefObject, out key, out display);
                    if (key == "")
                        continue;
                    i++;
                    from += " left join " + f.RefObject + " r" + i + " on r" + i + "." + key + " = " + _tableCode + "." + f.Code;
                    select += ", r" + i + "." + display + " as [" + f.Code + "__name]";
                }
                string where = sqlWhere == null || sqlWhere.Trim() == "" ? "1=1" : sqlWhere;
                string order = sqlOrder == null || sqlOrder.Trim() == "" ? _tableCode + "." + _keyCode : sqlOrder;
                string sql = "select " + select + " from " + from + " where " + where + " order by " + order;
                if (pageSize > 0)
                    sql = "select * from (select row_number() over (order by " + order + ") as pr_rownum, " + select + " from " + from + " where " + where + ") p"
                        + " where pr_rownum > " + pageSize * (Math.Max(pageIndex, 1) - 1) + " and pr_rownum <= " + pageSize * Math.Max(pageIndex, 1) + " order by pr_rownum";
                td = new PRTableData(_keyCode);
                td.ColFields = fields;
                foreach (DataRow row in DASrv.Get(sql, values).Rows)
                    td.Add(ToRow(row, fields));
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "取得数据 GetPRData " + e.Message;
            }
            return result;
        }

        public int GetPRDataCount(string sqlWhere)
        {
            return Convert.ToInt32(DASrv.Value("select count(*) from " + _tableCode + " where " + (sqlWhere == null || sqlWhere.Trim() == "" ? "1=1" : sqlWhere)));
        }

        /// <summary>A row of the table as read: reference fields as PRValue, dates as yyyy-MM-dd, numbers as text.</summary>
        protected PRRowData ToRow(DataRow row, PRFields fields)
        {
            PRRowData rd = new PRRowData();
            foreach (DataColumn column in row.Table.Columns)
                if (!column.ColumnName.EndsWith("__name") && column.ColumnName != "pr_rownum")
                    rd[column.ColumnName] = ToText(row[column]);
            foreach (PRField f in fields)
            {
                if (f.DataType == (int)Model.DataType.PRRef)
                {
                    PRValue pv = new PRValue();
                    pv.Value = Convert.ToString(rd[f.Code]);
                    pv.Display = row.Table.Columns.Contains(f.Code + "__name") ? ToText(row[f.Code + "__name"]) : pv.Value;
                    rd[f.Code] = pv;
                }
                else if (f.DataType == (int)Model.DataType.PRBoolean)
                    rd[f.Code] = Convert.ToString(rd[f.Code]) == "1" || string.Equals(Convert.ToString(rd[f.Code]), "true", StringComparison.OrdinalIgnoreCase);
            }
            rd.Key = Convert.ToString(rd[_keyCode]);
            rd.Operate = OperateType.None;
            rd.ExistInBase = true;
            return rd;
        }

        /// <summary>Saves the rows to add, change and delete, in one transaction.</summary>
        public Result SavePRData(PRTableData td)
        {
            Result result = new Result();
            try
            {
                PRFields fields = Fields;
                using (DASrv db = new DASrv())
                {
                    db.BeginTransaction();
                    foreach (PRRowData rd in td)
                        SaveRow(db, _tableCode, _keyCode, fields, rd);
                    db.Commit();
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "保存数据 SavePRData " + e.Message;
            }
            return result;
        }

        /// <summary>Inserts, updates or deletes one row by what is to be done with it; other rows are left.</summary>
        protected static void SaveRow(DASrv db, string table, string keyCode, PRFields fields, PRRowData rd)
        {
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            switch (rd.Operate)
            {
                case OperateType.Add:
                    foreach (PRField f in fields)
                        if (rd.ContainsKey(f.Code))
                        {
                            names.Add(f.Code);
                            values.Add(f.Code.Equals(keyCode, StringComparison.OrdinalIgnoreCase) ? rd.Key : ToDb(f, rd[f.Code]));
                        }
                    db.Exec("insert into " + table + " (" + string.Join(",", names.ToArray()) + ") values (" + DASrv.Marks(0, names.Count) + ")", values.ToArray());
                    break;
                case OperateType.Modify:
                    foreach (PRField f in fields)
                        if (rd.ContainsKey(f.Code) && !f.Code.Equals(keyCode, StringComparison.OrdinalIgnoreCase))
                        {
                            names.Add(f.Code + " = @p" + names.Count);
                            values.Add(ToDb(f, rd[f.Code]));
                        }
                    values.Add(rd.Key);
                    db.Exec("update " + table + " set " + string.Join(",", names.ToArray()) + " where " + keyCode + " = @p" + names.Count, values.ToArray());
                    break;
                case OperateType.Delete:
                    if (rd.ExistInBase)
                        db.Exec("delete from " + table + " where " + keyCode + " = @p0", rd.Key);
                    break;
            }
        }

        /// <summary>A row value for the database: the code of a reference, empty non-text values as null.</summary>
        protected static object ToDb(PRFieldBaseClass f, object value)
        {
            string text = value is PRValue ? ((PRValue)value).Value : Convert.ToString(value, CultureInfo.InvariantCulture);
            switch (f.DataType)
            {
                case (int)Model.DataType.PRInt:
                    return text.Trim() == "" ? (object)DBNull.Value : long.Parse(text.Replace(",", ""), CultureInfo.InvariantCulture);
                case (int)Model.DataType.PRDecimal:
                    return text.Trim() == "" ? (object)DBNull.Value : decimal.Parse(text.Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture);
                case (int)Model.DataType.PRDate:
                    return text.Trim() == "" ? (object)DBNull.Value : Convert.ToDateTime(text);
                case (int)Model.DataType.PRBoolean:
                    return text == "1" || text.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
                default:
                    return text;
            }
        }

        /// <summary>Departments meeting a condition (SQL on department), as rows of cdepcode and cdepname.</summary>
        public PRTableData GetDepartment(string sqlWhere)
        {
            return Rows("select cdepcode, cdepname from department where " + (sqlWhere == null || sqlWhere.Trim() == "" ? "1=1" : sqlWhere) + " order by cdepcode", "cdepcode");
        }

        /// <summary>The accounting months of the sign-in's year (iyear, imonth, dbegin, dend) that the wage class has not sealed.</summary>
        public PRTableData GetAccMonth(string cGZGradeNum)
        {
            return Rows("select p.iyear, p.iid as imonth, convert(char(10), p.dbegin, 120) as dbegin, convert(char(10), p.dend, 120) as dend from UFSystem..ua_period p"
                + " where p.cacc_id = @p0 and p.iyear = @p1 and not exists (select 1 from wa_prmonthend m where m.cgzgradenum = @p2 and m.iyear = p.iyear and m.imonth = p.iid)"
                + " order by p.iid", "imonth", MngDataAccess.AccountID, MngDataAccess.Year, cGZGradeNum);
        }

        /// <summary>The first and last day (yyyy-MM-dd) of an accounting month.</summary>
        public void GetAccMonthDate(string sYear, string sMonth, ref string startDate, ref string endDate)
        {
            DataTable data = DASrv.Get("select convert(char(10), dbegin, 120) as dbegin, convert(char(10), dend, 120) as dend from UFSystem..ua_period where cacc_id = @p0 and iyear = @p1 and iid = @p2",
                MngDataAccess.AccountID, int.Parse(sYear), int.Parse(sMonth));
            if (data.Rows.Count > 0)
            {
                startDate = Text(data.Rows[0]["dbegin"]);
                endDate = Text(data.Rows[0]["dend"]);
            }
        }

        /// <summary>Success when the wage class has not sealed the month.</summary>
        public Result CheckWAAccMonthIsOff(Month m, string cGZGradeNum)
        {
            Result result = new Result();
            result.Success = !MonthIsOff(cGZGradeNum, int.Parse(m.AccYear), int.Parse(m.AccMonth));
            if (!result.Success)
                result.ErrMsg = m.AccYear + "年" + m.AccMonth + "月已经封存";
            return result;
        }

        protected static bool MonthIsOff(string cGZGradeNum, int year, int month)
        {
            return Convert.ToInt32(DASrv.Value("select count(*) from wa_prmonthend where cgzgradenum = @p0 and iyear = @p1 and imonth = @p2", cGZGradeNum, year, month)) > 0;
        }

        /// <summary>The wage classes (cgzgradenum, cgzgradename).</summary>
        public PRTableData GetGZNum()
        {
            return Rows("select cgzgradenum, cgzgradename from wa_gzgrade order by cgzgradenum", "cgzgradenum");
        }

        /// <summary>Fills the associate fields of a row that are looked up by the field changed.</summary>
        public void RefreshAssociateItem(PRFields flds, ref PRRowData rd, PRField fldChg)
        {
            foreach (PRFieldBaseClass f in flds)
            {
                if (f.EleType != (int)ElementType.prAccess || f.AssID <= 0 || f.AssTable == "" || f.AssItem == "")
                    continue;
                int type, len, dec;
                string refObject;
                if (!string.Equals(DAPRElement.AssociateElement(f.AssID, out type, out len, out dec, out refObject), fldChg.Code, StringComparison.OrdinalIgnoreCase))
                    continue;
                object changed = rd[fldChg.Code];
                string value = changed is PRValue ? ((PRValue)changed).Value : Convert.ToString(changed);
                object found = DASrv.Value("select " + f.AssItem + " from " + f.AssTable + " where " + f.AssSql, value);
                if (f.DataType == (int)Model.DataType.PRRef)
                {
                    PRValue pv = new PRValue();
                    pv.Value = ToText(found);
                    pv.Display = pv.Value;
                    rd[f.Code] = pv;
                }
                else
                    rd[f.Code] = ToText(found);
            }
        }

        public void RefreshAssociateItem(PRFields flds, ref PRTableData td, PRField fldChg)
        {
            foreach (PRRowData row in td)
            {
                PRRowData rd = row;
                RefreshAssociateItem(flds, ref rd, fldChg);
            }
        }

        /// <summary>The Excel import setting (XML) of a wage class and user; "" for none.</summary>
        public string GetXmlSetFromSql(string cGZGradeNum, string cUser)
        {
            return Convert.ToString(DASrv.Value("select cxml from wa_primportset where ctablecode = @p0 and cgzgradenum = @p1 and cuser_id = @p2", _tableCode, cGZGradeNum, cUser));
        }

        public void SetXmlSetToSql(string cGZGradeNum, string cUser, string nXml)
        {
            DASrv.Run("delete from wa_primportset where ctablecode = @p0 and cgzgradenum = @p1 and cuser_id = @p2;"
                + " insert into wa_primportset (ctablecode, cgzgradenum, cuser_id, cxml) values (@p0, @p1, @p2, @p3)", _tableCode, cGZGradeNum, cUser, nXml);
        }

        /// <summary>Audits (true) or unaudits the rows meeting a condition (SQL).</summary>
        public void Audit(bool audit, string sqlWhere)
        {
            DASrv.Run("update " + _tableCode + " set bisaudit = @p0 where " + sqlWhere, audit);
        }

        /// <summary>The first and last day (yyyy-MM-dd) of the accounting month a condition (SQL on iyear and iid of the periods) selects.</summary>
        public string[] GetDatesWhenAssByMonth(string sqlWhere)
        {
            DataTable data = DASrv.Get("select convert(char(10), dbegin, 120) as dbegin, convert(char(10), dend, 120) as dend from UFSystem..ua_period where cacc_id = @p0 and " + sqlWhere, MngDataAccess.AccountID);
            if (data.Rows.Count == 0)
                return new string[0];
            return new string[] { Text(data.Rows[0]["dbegin"]), Text(data.Rows[0]["dend"]) };
        }

        /// <summary>The rows of a query as table data, keyed by a column.</summary>
        protected static PRTableData Rows(string sql, string keyCode, params object[] values)
        {
            PRTableData td = new PRTableData(keyCode);
            foreach (DataRow row in DASrv.Get(sql, values).Rows)
            {
                PRRowData rd = new PRRowData();
                foreach (DataColumn column in row.Table.Columns)
                    rd[column.ColumnName] = ToText(row[column]);
                rd.Key = Convert.ToString(rd[keyCode]);
                rd.ExistInBase = true;
                td.Add(rd);
            }
            return td;
        }

        protected static string ToText(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd");
            if (value is IFormattable)
                return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString().Trim();
        }

        protected static string Text(object value)
        {
            return value == DBNull.Value ? "" : Convert.ToString(value).Trim();
        }

        protected static int Int(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }
}
