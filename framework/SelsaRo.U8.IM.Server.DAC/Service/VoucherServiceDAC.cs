/*
 * Runs the services shared by IM vouchers as SQL against the account's tables and the ufsystem
 * database. Tables maps an object id to its header and detail table, and most methods build their
 * statements on it, reading headers by id and lines by autoid. Concurrency rests on the ufts
 * timestamp: QueryUfts reads it as text, and CheckSourceVoucherUfts and MarkWorkFlowField convert
 * that text back through money to timestamp, so a row changed in between fails the match.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC.Service
{
    /// <summary>The services every IM voucher uses: ids, ufts, permissions, currency, templates, workflow marks, archive rows.</summary>
    public class VoucherServiceDAC : DACBase, IVoucherServiceDAC
    {
        public VoucherServiceDAC(LoginService login) : base(login)
        {
        }

        /// <summary>The header and detail tables of an object id (IM23 import order, IM28 L/C, IM90-93 invoices, IM25-27 arrivals).</summary>
        public static string[] Tables(string objectId)
        {
            // The id is upper-cased before matching, so "im23" works too. Index 0 is the header
            // table and index 1 the detail table, and an id outside the list throws
            // ArgumentException.
            switch (objectId.ToUpper())
            {
                case "IM23": return new string[] { "im_order", "im_orderdetail" };
                case "IM28": return new string[] { "im_credit", "im_creditdetail" };
                case "IM90":
                case "IM91":
                case "IM92":
                case "IM93": return new string[] { "im_invoice", "im_invoicedetail" };
                case "IM25":
                case "IM26":
                case "IM27": return new string[] { "pu_arrivalvouch", "pu_arrivalvouchs" };
                case "IM29": return new string[] { "im_calc", "im_calcs" };
                default: throw new ArgumentException("No tables of " + objectId, "objectId");
            }
        }

        public IDataReader GetAutoidById(string objectId, int id, string filter)
        {
            // The filter is parenthesized so an or inside it cannot widen the match beyond the
            // voucher's id.
            return Reader("select autoid from " + Tables(objectId)[1] + " where id = @p0 and (" + Where(filter) + ")", id);
        }

        /// <summary>Whether the voucher is among those the permission condition lets the user see.</summary>
        public bool CheckAuth(int id, string objectId, string authSql)
        {
            // Counts the header rows that have the id and meet the permission condition. The
            // parentheses keep an or in authSql from escaping the id test.
            return Convert.ToInt32(Scalar("select count(*) from " + Tables(objectId)[0] + " where id = @p0 and (" + Where(authSql) + ")", id)) > 0;
        }

        /// <summary>Takes amount new detail ids, and one header id, from the account's id table (ufsystem..ua_identity).</summary>
        public void GetIDAndAutoID(string accId, string vouchType, int amount, ref int fatherId, ref int childId)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // The update and the select run in one batch on their own connection, so the
                // reader sees the counters just raised. fatherId is the new header id and childId
                // the last of the amount detail ids: ichildid 100 with amount 3 gives 103, so the
                // new lines take 101 to 103. A row for accId and vouchType must exist.
                SqlCommand cmd = NewCommand(conn,
                    "update ufsystem..ua_identity set ifatherid = ifatherid + 1, ichildid = ichildid + @p2 where cacc_id = @p0 and cvouchtype = @p1; " +
                    "select ifatherid, ichildid from ufsystem..ua_identity where cacc_id = @p0 and cvouchtype = @p1",
                    new object[] { accId, vouchType, amount });
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    fatherId = Convert.ToInt32(reader[0]);
                    childId = Convert.ToInt32(reader[1]);
                }
            }
        }

        public bool IsFieldValueExist(string value, string fieldName, string selfCondition, string tableName)
        {
            string sql = "select count(*) from " + tableName + " where " + fieldName + " = @p0";
            // A null or blank selfCondition adds nothing. Otherwise it is joined with and, so it
            // can only narrow the count.
            if (selfCondition != null && selfCondition.Trim().Length > 0)
            {
                sql += " and " + selfCondition;
            }
            return Convert.ToInt32(Scalar(sql, value)) > 0;
        }

        /// <summary>Whether the source voucher (header by code, or line by autoid) still has the ufts the caller read.</summary>
        public bool CheckSourceVoucherUfts(string objectId, string code, int autoid, string ufts, bool bHeader)
        {
            string[] tables = Tables(objectId);
            string sql = bHeader
                ? "select count(*) from " + tables[0] + " where ccode = @p0 and ufts = convert(timestamp, convert(money, @p2))"
                : "select count(*) from " + tables[1] + " where autoid = @p1 and ufts = convert(timestamp, convert(money, @p2))";
            // All three values are passed in both cases so the ufts stays @p2. A header is matched
            // by code (@p0) and a line by autoid (@p1), and the other value goes unused.
            return Convert.ToInt32(Scalar(sql, code, autoid, ufts)) > 0;
        }

        public DataTable GetForeignCurrency(string filter)
        {
            return Query("foreigncurrency", "select * from foreigncurrency where " + Where(filter)).Tables[0];
        }

        public string GetVoucherValue(string objectId, bool bHeader, string fieldName, int idOrAutoId)
        {
            string[] tables = Tables(objectId);
            // fieldName becomes the selected column. A header is keyed by id and a line by autoid,
            // and a missing row or a null value comes back as an empty string.
            object value = Scalar("select " + fieldName + " from " + (bHeader ? tables[0] + " where id" : tables[1] + " where autoid") + " = @p0", idOrAutoId);
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>Whether a workflow is defined for the voucher's submit event in this account and year.</summary>
        public bool IsFlowControlled(string formId, string eventId, int year, string accId)
        {
            return Convert.ToInt32(Scalar("select count(*) from ufsystem..wf_biztype where cformid = @p0 and ceventid = @p1 and iyear = @p2 and cacc_id = @p3 and bused = 1",
                formId, eventId, year, accId)) > 0;
        }

        public bool MarkWorkFlowField(string objectId, int id, int iFlowState, int ireturncount, int iswfcontrolled, string ufts)
        {
            // The update only takes effect while the header still has the ufts the caller read.
            // False means the voucher is gone or has changed since then.
            return Execute("update " + Tables(objectId)[0] + " set iflowstate = @p1, ireturncount = @p2, iswfcontrolled = @p3 where id = @p0 and ufts = convert(timestamp, convert(money, @p4))",
                id, iFlowState, ireturncount, iswfcontrolled, ufts) > 0;
        }

        public string QueryUfts(string objectId, int id)
        {
            // The timestamp is converted through money to text with style 2, the form the ufts
            // comparisons in this class convert back from. Trimming removes the nchar padding.
            object value = Scalar("select convert(nchar, convert(money, ufts), 2) from " + Tables(objectId)[0] + " where id = @p0", id);
            return value == null ? null : value.ToString().Trim();
        }

        /// <summary>The voucher templates of the object id the user may use (templates: the permitted ids "(1,2)", "" for all): template id to name.</summary>
        public Hashtable GetVoucherAllVtid(string objectId, string templates)
        {
            Hashtable result = new Hashtable();
            // templates is pasted after in, so it must already be a parenthesized list; null or
            // blank means no limit. If a vt_id is read twice, the last name wins.
            string permitted = templates == null || templates.Trim().Length == 0 ? "" : " and vt_id in " + templates;
            DataTable dt = Query("vouchertemplates", "select vt_id, vt_name from vouchertemplates where vt_cardnumber = @p0" + permitted, objectId).Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                result[row["vt_id"]] = row["vt_name"];
            }
            return result;
        }

        /// <summary>The items (fields) of the voucher type's display or print template, as the list's table "table".</summary>
        public DataSet GetTempletItems(string objectId, bool print)
        {
            // print selects template mode 1 and display selects mode 0. Items come in card section
            // order, then by their index within the section.
            return Query("table", "select i.* from voucheritems i join vouchertemplates t on t.vt_id = i.vt_id where t.vt_cardnumber = @p0 and t.vt_templatemode = @p1 order by i.cardsection, i.cardinum",
                objectId, print ? 1 : 0);
        }

        /// <summary>
        /// The vouchers a voucher's lines came from (sources) or went on to (the lines of other IM vouchers whose
        /// objectid_source and autoid_source name them): ID, ccode and cvouchtype of each, in the table "UniQuery".
        /// </summary>
        public DataSet UniQuery(string objectId, DataTable lines, bool sources)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add("UniQuery");
            // IM29 is not searched. In source mode each kind takes only the autoid_source of lines
            // whose objectid_source names it, ignoring case. Otherwise every line's autoid is
            // offered to each kind, to find that kind's lines pointing back at objectId.
            string[] kinds = { "IM23", "IM28", "IM25", "IM26", "IM27", "IM90", "IM91", "IM92", "IM93" };
            foreach (string kind in kinds)
            {
                string[] tables = Tables(kind);
                string autoids = "";
                foreach (DataRow line in lines.Rows)
                {
                    string key = sources ? "autoid_source" : "autoid";
                    // Deleted rows are skipped because their current values can't be read, and
                    // lines without the key column or with a null key add nothing. Source lines
                    // IM23/5 and IM23/7 give "5,7" for IM23 and nothing for the other kinds.
                    if (line.RowState != DataRowState.Deleted && line.Table.Columns.Contains(key) && line[key] != DBNull.Value
                        && (!sources || string.Equals(Convert.ToString(line["objectid_source"]), kind, StringComparison.OrdinalIgnoreCase)))
                    {
                        autoids += (autoids.Length == 0 ? "" : ",") + Convert.ToInt32(line[key]);
                    }
                }
                if (autoids.Length == 0)
                {
                    continue;
                }
                // Each kind's rows are appended to the same UniQuery table. distinct leaves one
                // row per voucher however many of its lines match, and @p1 is only used when
                // looking for followers.
                Fill(ds, "UniQuery", "select distinct h.id as ID, h.ccode, @p0 as cvouchtype from " + tables[0] + " h join " + tables[1] + " d on d.id = h.id where "
                    + (sources ? "d.autoid in (" + IdList(autoids) + ")" : "d.objectid_source = @p1 and d.autoid_source in (" + IdList(autoids) + ")"), kind, objectId);
            }
            return ds;
        }

        /// <summary>Rows (code, name, dsdate, dedate) of a vendor, department or person archive for the codes "(N'a',N'b')".</summary>
        public DataSet GetArchivesData(string archiveName, string filter, string codes)
        {
            string sql;
            // codes is pasted after in, so it must be a parenthesized list of quoted codes. Each
            // archive's columns are renamed to code, name, dsdate and dedate so callers can read
            // them alike.
            switch (archiveName.ToLower())
            {
                case "vendor":
                    sql = "select cvencode as code, cvenname as name, dvendevdate as dsdate, dvenenddate as dedate from vendor";
                    sql += " where cvencode in " + codes;
                    break;
                case "department":
                    sql = "select cdepcode as code, cdepname as name, ddepbegindate as dsdate, ddependdate as dedate from department";
                    sql += " where cdepcode in " + codes;
                    break;
                case "person":
                    sql = "select cpersoncode as code, cpersonname as name, dpvaliddate as dsdate, dpinvaliddate as dedate from person";
                    sql += " where cpersoncode in " + codes;
                    break;
                default:
                    throw new ArgumentException("No archive " + archiveName, "archiveName");
            }
            // The result's table takes archiveName as given, and the filter is parenthesized under
            // the code test.
            return Query(archiveName, sql + " and (" + Where(filter) + ")");
        }
    }
}
