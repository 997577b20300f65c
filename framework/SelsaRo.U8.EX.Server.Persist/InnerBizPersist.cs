using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>
    /// The links between the export vouchers' lines. ex_innerlist holds, per line (objectid, guid) and
    /// subject (isubject: what the quantity counts as, such as sold or stocked up), the quantity, number
    /// and amounts a later voucher took from its source line (objectid_source, guid_source);
    /// ex_innerrelation holds which line was made from which.
    /// </summary>
    public class InnerBizPersist : PersistBase
    {
        public InnerBizPersist(LoginService login)
            : base(login)
        {
        }

        /// <summary>Writes a work table of subject quantities: its name (Add, Modify, Delete) says what to do with its rows.</summary>
        public void SaveInsert(UFDataTable table)
        {
            foreach (DataRow row in table.InnerTable.Rows)
            {
                switch (table.TableName)
                {
                    case "Add":
                        Execute("insert into ex_innerlist (objectid, guid, coperation, isubject, foverflow, fqty, fnum, fmoney, fnatmoney, objectid_source, guid_source, bflag, brise, iunittype, voucherid)"
                            + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)", Values(row));
                        break;
                    case "Modify":
                        Execute("update ex_innerlist set fqty = isnull(fqty, 0) + isnull(@p5, 0), fnum = isnull(fnum, 0) + isnull(@p6, 0), fmoney = isnull(fmoney, 0) + isnull(@p7, 0),"
                            + " fnatmoney = isnull(fnatmoney, 0) + isnull(@p8, 0), foverflow = @p4 where objectid = @p0 and guid = @p1 and isubject = @p3", Values(row));
                        break;
                    case "Delete":
                        Execute("delete from ex_innerlist where objectid = @p0 and guid = @p1 and isubject = @p3", Values(row));
                        break;
                }
            }
        }

        private static object[] Values(DataRow row)
        {
            string[] columns = { "objectid", "guid", "coperation", "isubject", "foverflow", "fqty", "fnum", "fmoney", "fnatmoney", "objectid_source", "guid_source", "bflag", "brise", "iunittype", "voucherid" };
            object[] values = new object[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                values[i] = row.Table.Columns.Contains(columns[i]) ? row[columns[i]] : DBNull.Value;
            }
            return values;
        }

        /// <summary>Records the red (compensating) operation a voucher made from its source type.</summary>
        public void SaveInsert(string currType, int id, int tCompensate, string operation, string objectidSource)
        {
            Execute("insert into ex_innercompensate (cvouchtype, id, icompensate, coperation, objectid_source) values (@p0, @p1, @p2, @p3, @p4)", currType, id, tCompensate, operation, objectidSource);
        }

        /// <summary>What the line was carried into: the later voucher types (objectid) by their link.</summary>
        public Hashtable QueryExecuteStatus(string objectid, string guid)
        {
            Hashtable status = new Hashtable();
            foreach (DataRow row in Query("select guid, objectid from ex_innerrelation where objectid_source = @p0 and guid_source = @p1", objectid, guid).Rows)
            {
                status[Convert.ToString(row["guid"])] = Convert.ToString(row["objectid"]);
            }
            return status;
        }

        /// <summary>
        /// The vouchers of type targetObjectId (their ids, in the table "Table" with the column ID) linked
        /// to the lines (by their guids) of a voucher of type objectId: those made from the lines and
        /// those the lines were made from.
        /// </summary>
        public DataTable GetLinkedVoucherIds(string objectId, string[] guids, string targetObjectId)
        {
            string[] names = new string[guids.Length];
            object[] args = new object[guids.Length + 2];
            args[0] = objectId;
            args[1] = targetObjectId;
            for (int i = 0; i < guids.Length; i++)
            {
                names[i] = "@p" + (i + 2);
                args[i + 2] = guids[i];
            }
            string list = names.Length == 0 ? "null" : string.Join(", ", names);
            DataTable ids = Query("select distinct d.id as ID from " + VoucherPersistService.Tables(targetObjectId)[1] + " d where d.guids in ("
                + "select r.guid from ex_innerrelation r where r.objectid_source = @p0 and r.objectid = @p1 and r.guid_source in (" + list + ")"
                + " union select r.guid_source from ex_innerrelation r where r.objectid = @p0 and r.objectid_source = @p1 and r.guid in (" + list + "))", args);
            ids.TableName = "Table";
            return ids;
        }

        /// <summary>The later vouchers made from the voucher's lines.</summary>
        public DataTable GetExecutions(string objectid, int id)
        {
            return Query("select r.* from ex_innerrelation r where r.objectid_source = @p0 and r.guid_source in (select guids from " + VoucherPersistService.Tables(objectid)[1] + " where id = @p1)", objectid, id);
        }

        /// <summary>The later vouchers made from the lines a change added.</summary>
        public DataTable GetChangeNewRowExecutions(string objectid, int id)
        {
            return Query("select r.* from ex_innerrelation r where r.objectid_source = @p0 and r.guid_source in (select guids from " + VoucherPersistService.Tables(objectid)[1]
                + " where id = @p1 and guids not in (select guids from " + VoucherPersistService.Tables(objectid)[1] + "_h where id = @p1))", objectid, id);
        }

        /// <summary>The vouchers of other types (not the voucher's own, nor the order ccode) made from the voucher's lines.</summary>
        public DataTable GetOtherExecutions(string objectid, int id, string ccode)
        {
            return Query("select r.* from ex_innerrelation r where r.objectid_source = @p0 and r.objectid <> @p0 and r.guid_source in (select guids from " + VoucherPersistService.Tables(objectid)[1] + " where id = @p1)"
                + " and (@p2 = '' or r.objectid <> 'EX52')", objectid, id, ccode ?? string.Empty);
        }

        /// <summary>The source lines of the voucher's lines with their taken quantities, for the overflow checks.</summary>
        public DataTable GetInnerGather(string objectid, int id)
        {
            return Query("select s.objectid, s.guid, s.foverflow, s.isubject, s.fqty, s.fnum, s.fmoney, s.fnatmoney, s.guid_source as currentguid from ex_innerlist s"
                + " where s.objectid = @p0 and s.voucherid = @p1", objectid, id);
        }

        /// <summary>The source line of a voucher line as it is now (null when the source changed since it was referred to).</summary>
        public DataTable GetSourceVoucherID(UFDataRow row)
        {
            string objectid = Convert.ToString(row["objectid_source"]);
            DataTable table = Query("select id, convert(nvarchar(30), convert(money, ufts), 2) as ufts from " + VoucherPersistService.Tables(objectid)[0]
                + " where id = (select id from " + VoucherPersistService.Tables(objectid)[1] + " where guids = @p0) and convert(nvarchar(30), convert(money, ufts), 2) = @p1",
                Convert.ToString(row["guid_source"]), Convert.ToString(row["ufts_source"]));
            return table.Rows.Count == 0 ? null : table;
        }

        /// <summary>Applies for an order (by code) as a resource: moves its ufts, so a concurrent use fails; false when it is gone.</summary>
        public bool ApplyInnerResource(string cordercode)
        {
            return Execute("update ex_order set id = id where ccode = @p0", cordercode) > 0;
        }

        public bool ApplyInnerResource(int id, bool bline)
        {
            return Execute(bline ? "update ex_orderdetail set autoid = autoid where autoid = @p0" : "update ex_order set id = id where id = @p0", id) > 0;
        }

        public bool ApplyInnerResource(string orderGuid, bool bline)
        {
            return Execute(bline ? "update ex_orderdetail set autoid = autoid where guids = @p0" : "update ex_order set id = id where guid = @p0", orderGuid) > 0;
        }

        /// <summary>The order lines ("1,2") whose unsold quantity would be more than the sold one if the vouchers went: their row numbers.</summary>
        public DataTable CanDelete(string objectid, string idlist)
        {
            return Query("select o.irowno from ex_orderdetail o where o.guids in (select guid_source from " + VoucherPersistService.Tables(objectid)[1]
                + " where charindex(',' + convert(nvarchar(20), id) + ',', ',' + @p0 + ',') > 0) and abs(isnull(o.funsaleqty, 0)) > isnull(o.fsaleqty, 0)", idlist ?? string.Empty);
        }

        /// <summary>The lines (guids) of the source vouchers that are no longer audited, of the voucher's unchanged lines ("g,g").</summary>
        public DataTable QueryReferSourceInfo(string objectid, string objectidSource, int id, string guids)
        {
            return Query("select d.guids from " + VoucherPersistService.Tables(objectid)[1] + " d inner join " + VoucherPersistService.Tables(objectidSource)[1] + " s on s.guids = d.guid_source"
                + " inner join " + VoucherPersistService.Tables(objectidSource)[0] + " m on m.id = s.id where d.id = @p0 and isnull(m.iverifystate, 0) <> 2"
                + " and charindex(',' + d.guids + ',', ',' + @p1 + ',') = 0", id, guids ?? string.Empty);
        }

        /// <summary>The quantities the line holds in a subject.</summary>
        public void QuerySubject(string objectid, string guid, int isubject, ref decimal qty, ref decimal num, ref decimal money, ref decimal natMoney)
        {
            Totals("select sum(fqty), sum(fnum), sum(fmoney), sum(fnatmoney) from ex_innerlist where objectid = @p0 and guid = @p1 and isubject = @p2", objectid, guid, isubject, ref qty, ref num, ref money, ref natMoney);
        }

        /// <summary>The quantities the line's source holds in a subject.</summary>
        public void QuerySubjectFromSource(string objectid, string guid, int isubject, ref decimal qty, ref decimal num, ref decimal money, ref decimal natMoney)
        {
            Totals("select sum(fqty), sum(fnum), sum(fmoney), sum(fnatmoney) from ex_innerlist where objectid_source = @p0 and guid_source = @p1 and isubject = @p2", objectid, guid, isubject, ref qty, ref num, ref money, ref natMoney);
        }

        private void Totals(string sql, string objectid, string guid, int isubject, ref decimal qty, ref decimal num, ref decimal money, ref decimal natMoney)
        {
            DataTable table = Query(sql, objectid, guid, isubject);
            if (table.Rows.Count > 0)
            {
                DataRow row = table.Rows[0];
                qty = row[0] == DBNull.Value ? 0 : Convert.ToDecimal(row[0]);
                num = row[1] == DBNull.Value ? 0 : Convert.ToDecimal(row[1]);
                money = row[2] == DBNull.Value ? 0 : Convert.ToDecimal(row[2]);
                natMoney = row[3] == DBNull.Value ? 0 : Convert.ToDecimal(row[3]);
            }
        }

        /// <summary>How many of the lines ("g,g") of the target type already hold the source lines.</summary>
        public int GetCountOfSourceInInnerlist(string objectidSource, string objectidTarget, string guids)
        {
            return Convert.ToInt32(Scalar("select count(*) from ex_innerrelation where objectid_source = @p0 and objectid = @p1 and charindex(',' + guid_source + ',', ',' + @p2 + ',') > 0",
                objectidSource, objectidTarget, guids ?? string.Empty));
        }
    }
}
