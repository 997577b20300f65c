/*
 * Reads and saves the definitions of piece-rate elements and items in wa_pritem, for the element
 * types that a subclass's filter selects. Read fills each field through the subclass's NewField
 * and Fill after the common attributes, then marks it unchanged. SavePRField writes wa_pritem rows
 * and, for each table that Tables maps the element type to, adds, alters or drops the matching
 * column and its hr_sys_itemdict entry in one transaction. Callers set each field's Operate before
 * saving. The other queries find the highest trailing number among codes, test whether a column
 * holds a value, and test whether a name is taken.
 */
using System;
using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// The definitions of the piece-rate elements and items (wa_pritem) of some element types. A field
    /// is a column of the piece-rate tables of its kind, which saving adds, changes or drops, with its
    /// item in the HR data dictionary.
    /// </summary>
    public abstract class DAPRFieldBaseClass
    {
        /// <summary>
        /// The SQL condition on wa_pritem set by the subclass, e.g. "ieletype in (1,2,3,5)". Read
        /// puts it first in its where clause, so any further condition is only ANDed to it.
        /// </summary>
        private readonly string _filter;

        protected DAPRFieldBaseClass(string filter)
        {
            _filter = filter;
        }

        /// <summary>An empty field of this kind.</summary>
        protected abstract PRField NewField();

        /// <summary>The piece-rate tables a field of an element type is a column of.</summary>
        protected static string[] Tables(int eleType)
        {
            // Any element type not named here falls to the default pair of tables. SavePRField and
            // FieldUsedInDetail both use this mapping, so they add, change, drop and check a
            // field's column only in these tables.
            switch (eleType)
            {
                case (int)ElementType.prSingle:
                case (int)ElementType.prPrice:
                case (int)ElementType.prAccess:
                    return new string[] { "wa_prdetail", "wa_prteamdetail", "wa_prprice" };
                case (int)ElementType.prCount:
                    return new string[] { "wa_prdetail", "wa_prteamdetail" };
                case (int)ElementType.prItem:
                    return new string[] { "wa_prdetail", "wa_prteamdetail", "wa_pramount", "wa_prteamamount", "wa_provertime" };
                default:
                    return new string[] { "wa_wgassign", "wa_pramount" };
            }
        }

        /// <summary>
        /// Reads every field of this kind, ordered by calculation order and then code.
        /// </summary>
        public Result GetPRField(ref PRFields flds)
        {
            return Read("", "", out flds);
        }

        /// <summary>The fields meeting a condition (SQL on wa_pritem) too.</summary>
        public Result GetPRField(string sqlWhere, ref PRFields flds)
        {
            return Read(sqlWhere, "", out flds);
        }

        /// <summary>
        /// sqlWhere is wrapped in parentheses so an OR inside it cannot escape the kind filter. A
        /// non-empty sqlOrder is appended as given, so it must carry its own "order by". On an
        /// error, flds holds the fields read so far and Success is not set.
        /// </summary>
        protected Result Read(string sqlWhere, string sqlOrder, out PRFields flds)
        {
            Result result = new Result();
            flds = new PRFields();
            try
            {
                foreach (DataRow row in DASrv.Get("select * from wa_pritem where " + _filter + (sqlWhere == null || sqlWhere.Trim() == "" ? "" : " and (" + sqlWhere + ")")
                    + (sqlOrder == null || sqlOrder.Trim() == "" ? " order by icalculateorder, ccode" : " " + sqlOrder)).Rows)
                {
                    PRField f = NewField();
                    DAPRBaseClass.ReadField(f, row);
                    Fill(f, row);
                    // Reset after reading so fresh fields count as unchanged, and SavePRField
                    // skips them until the caller marks them.
                    f.Operate = OperateType.None;
                    flds.Add(f);
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "取得项目 GetPRField " + e.Message;
            }
            return result;
        }

        /// <summary>Reads what a field of this kind holds besides the common attributes.</summary>
        protected virtual void Fill(PRField f, DataRow row)
        {
        }

        /// <summary>The largest number at the end of the codes meeting a condition (SQL), as written; "" for none.</summary>
        public Result GetPRFieldCode(string strFilter, out string code)
        {
            Result result = new Result();
            code = "";
            try
            {
                // Starts below zero so a code ending in 0 is still taken. Example: for "A7",
                // "A012" and "B", "B" has no trailing digits and is skipped, and 12 beats 7, so
                // code is "012", leading zero kept. A digit run too long for int makes int.Parse
                // throw, which the catch reports.
                int max = -1;
                foreach (DataRow row in DASrv.Get("select ccode from wa_pritem where " + strFilter).Rows)
                {
                    string c = Convert.ToString(row[0]).Trim();
                    int i = c.Length;
                    // Walks back over trailing digits, so i ends at the first of them, or at
                    // c.Length when there are none.
                    while (i > 0 && char.IsDigit(c[i - 1]))
                        i--;
                    if (i < c.Length && int.Parse(c.Substring(i)) > max)
                    {
                        max = int.Parse(c.Substring(i));
                        code = c.Substring(i);
                    }
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "取得编码 GetPRFieldCode " + e.Message;
            }
            return result;
        }

        /// <summary>Fails when a stored row of a table the field is a column of has a value in it.</summary>
        public Result FieldUsedInDetail(PRFieldBaseClass fld)
        {
            Result result = new Result();
            try
            {
                // The first table with a value returns at once, with Success not set. Because the
                // column is cast to text, only empty text and values whose text is exactly '0'
                // count as unused. A decimal zero cast as '0.00' still counts as used.
                foreach (string table in Tables(fld.EleType))
                    if (Convert.ToInt32(DASrv.Value("select count(*) from " + table + " where " + fld.Code + " is not null and cast(" + fld.Code + " as nvarchar(4000)) not in ('', '0')")) > 0)
                        return result;
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "检查项目使用 FieldUsedInDetail " + e.Message;
            }
            return result;
        }

        /// <summary>Fails when another element or item has the name.</summary>
        protected Result CheckNameIsRepeat(PRFieldBaseClass fld)
        {
            Result result = new Result();
            // The field's own code is excluded, so saving a field under its unchanged name is not
            // a repeat.
            result.Success = Convert.ToInt32(DASrv.Value("select count(*) from wa_pritem where cname = @p0 and ccode <> @p1", fld.Name, fld.Code)) == 0;
            return result;
        }

        /// <summary>Saves the fields to add, change and delete, with their columns and dictionary items, in one transaction.</summary>
        public Result SavePRField(PRFields flds)
        {
            Result result = new Result();
            try
            {
                using (DASrv db = new DASrv())
                {
                    db.BeginTransaction();
                    foreach (PRField f in flds)
                    {
                        // Worked out once per field and used both for adding and for altering the
                        // column.
                        string type = SqlType(f);
                        switch (f.Operate)
                        {
                            case OperateType.Add:
                                db.Exec("insert into wa_pritem (ccode, cname, ieletype, idatatype, idatalength, idatadec, bissys, bisused, crefobject, iassid, cmanufacture, cmanufacturefld, ccontent, icalculateorder, cprecision)"
                                    + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                                    f.Code, f.Name, f.EleType, f.DataType, f.DataLength, f.DataDec, f.IsSys, f.IsUsed, f.RefObject, f.AssID, f.Manufacture, f.ManufactureFld, f.Content, Order(f), Precision(f));
                                // Every mapped table gets the column and a dictionary entry. Its
                                // show order is one past the table's current highest, or 1 when
                                // the table has no entries, by isnull(max, 0) + 1. @p0 serves both
                                // as the inserted table code and as the filter.
                                foreach (string table in Tables(f.EleType))
                                {
                                    db.Exec("alter table " + table + " add " + f.Code + " " + type + " null");
                                    db.Exec("insert into hr_sys_itemdict (ctablecode, citemcode, vitemname, iitemtype, vreferenceobj, iitemlen, iitemdec, bsysflag, ishoworder)"
                                        + " select @p0, @p1, @p2, @p3, @p4, @p5, @p6, 0, isnull(max(ishoworder), 0) + 1 from hr_sys_itemdict where ctablecode = @p0",
                                        table, f.Code, f.Name, f.DataType, f.RefObject, f.DataLength, f.DataDec);
                                }
                                break;
                            case OperateType.Modify:
                                db.Exec("update wa_pritem set cname = @p1, idatatype = @p2, idatalength = @p3, idatadec = @p4, bisused = @p5, crefobject = @p6, iassid = @p7,"
                                    + " cmanufacture = @p8, cmanufacturefld = @p9, ccontent = @p10, icalculateorder = @p11, cprecision = @p12 where ccode = @p0",
                                    f.Code, f.Name, f.DataType, f.DataLength, f.DataDec, f.IsUsed, f.RefObject, f.AssID, f.Manufacture, f.ManufactureFld, f.Content, Order(f), Precision(f));
                                foreach (string table in Tables(f.EleType))
                                {
                                    // Changes the existing column's type in place. If stored data
                                    // cannot convert, Exec throws and Commit is never reached.
                                    db.Exec("alter table " + table + " alter column " + f.Code + " " + type + " null");
                                    db.Exec("update hr_sys_itemdict set vitemname = @p2, iitemtype = @p3, vreferenceobj = @p4, iitemlen = @p5, iitemdec = @p6 where ctablecode = @p0 and citemcode = @p1",
                                        table, f.Code, f.Name, f.DataType, f.RefObject, f.DataLength, f.DataDec);
                                }
                                break;
                            case OperateType.Delete:
                                // The wa_pritem row goes first, then the column and its dictionary
                                // item in every mapped table.
                                db.Exec("delete from wa_pritem where ccode = @p0", f.Code);
                                foreach (string table in Tables(f.EleType))
                                {
                                    db.Exec("alter table " + table + " drop column " + f.Code);
                                    db.Exec("delete from hr_sys_itemdict where ctablecode = @p0 and citemcode = @p1", table, f.Code);
                                }
                                break;
                        }
                    }
                    // All row and schema changes of the list are committed together. After a
                    // failure this code commits none of them.
                    db.Commit();
                }
                // Runs only after the commit. Added and changed fields become None, while deleted
                // fields keep Delete. After a failure no Operate is reset, so the same list still
                // carries its marks.
                foreach (PRField f in flds)
                    if (f.Operate == OperateType.Add || f.Operate == OperateType.Modify)
                        f.Operate = OperateType.None;
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "保存项目 SavePRField " + e.Message;
            }
            return result;
        }

        /// <summary>
        /// Only a PRItem has a calculation order; every other field stores 0.
        /// </summary>
        private static int Order(PRField f)
        {
            PRItem item = f as PRItem;
            return item == null ? 0 : item.CalculateOrder;
        }

        /// <summary>
        /// Only a WGItem has a precision; every other field stores null in cprecision.
        /// </summary>
        private static string Precision(PRField f)
        {
            WGItem item = f as WGItem;
            return item == null ? null : item.Precision;
        }

        /// <summary>The column type of a field's data type.</summary>
        private static string SqlType(PRFieldBaseClass f)
        {
            switch (f.DataType)
            {
                case (int)Model.DataType.PRInt: return "int";
                // E.g. DataLength 12 and DataDec 2 give decimal(12,2).
                case (int)Model.DataType.PRDecimal: return "decimal(" + f.DataLength + "," + f.DataDec + ")";
                case (int)Model.DataType.PRDate: return "datetime";
                case (int)Model.DataType.PRBoolean: return "bit";
                // Text and every unlisted type. The length is at least 1, so a zero DataLength
                // still gives nvarchar(1).
                default: return "nvarchar(" + Math.Max(f.DataLength, 1) + ")";
            }
        }

        protected static string Text(object value)
        {
            // DBNull reads as ""; any other value is converted and trimmed.
            return value == DBNull.Value ? "" : Convert.ToString(value).Trim();
        }

        protected static int Int(object value)
        {
            // DBNull reads as 0; any other value goes through Convert.ToInt32.
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>A new, empty query setting of an item's data source (its settings by name).</summary>
        public object GetNewClsNormalQuery()
        {
            return new PRRowData();
        }
    }
}
