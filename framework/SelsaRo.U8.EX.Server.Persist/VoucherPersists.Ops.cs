using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    public partial class OrderPersist : IGetOrderAlterInfo
    {
        /// <summary>The order's header list (id, code, state, ufts), with a filter condition given by the caller ("" for all).</summary>
        public UFDataSet GetHeaderListData(string filter)
        {
            DataSet data = new DataSet("OrderList");
            Fill(data, "OrderHeader", "select id, ccode, iverifystate, cverifier, " + UftsText + " as ufts from ex_order" + (string.IsNullOrEmpty(filter) ? string.Empty : " where " + filter));
            return new UFDataSet(data);
        }

        /// <summary>The order with only the lines added since version iversion (those history does not have).</summary>
        public UFDataSet GetNewDetailSinceLastVersion(int id, int iversion)
        {
            UFDataSet data = GetData(id);
            DataTable detail = ((DataSet)data.InnerDataSet).Tables[1];
            DataTable old = Query("select guids from ex_orderdetail_h where id = @p0 and iversion = @p1", id, iversion);
            ArrayList oldGuids = new ArrayList();
            foreach (DataRow row in old.Rows)
            {
                oldGuids.Add(Convert.ToString(row["guids"]));
            }
            for (int i = detail.Rows.Count - 1; i >= 0; i--)
            {
                if (oldGuids.Contains(Convert.ToString(detail.Rows[i]["guids"])))
                {
                    detail.Rows.RemoveAt(i);
                }
            }
            detail.AcceptChanges();
            return data;
        }

        /// <summary>The gathering (payment) plan of the code.</summary>
        public DataSet GetGatheringArchiveByID(string code)
        {
            DataSet data = new DataSet("GatheringPlan");
            Fill(data, "GatheringPlan", "select * from AA_Agreement where cCode = @p0", code);
            return data;
        }

        /// <summary>The lines (isosid: the order line) a change audit changes.</summary>
        public DataSet GetOrderChangItemAtChangeAudit(int id, string autoids)
        {
            DataSet data = new DataSet("OrderChange");
            Fill(data, "OrderChange", "select autoid as isosid, cinvcode, fquantity, dshippingdate from ex_orderdetail where id = @p0 and charindex(',' + convert(nvarchar(20), autoid) + ',', ',' + @p1 + ',') > 0", id, autoids ?? string.Empty);
            return data;
        }

        /// <summary>The lines of a change whose manufacturing orders are to go: those changed since the last version.</summary>
        public DataSet GetOrderChangItemAtChangeAuditDelete(int id)
        {
            DataSet data = new DataSet("OrderChange");
            Fill(data, "OrderChange", "select d.autoid as isosid from ex_orderdetail d inner join ex_order m on m.id = d.id inner join ex_orderdetail_h h on h.guids = d.guids and h.iversion = m.iversion - 1"
                + " where d.id = @p0 and (isnull(h.fquantity, 0) <> isnull(d.fquantity, 0) or isnull(h.cinvcode, '') <> isnull(d.cinvcode, ''))", id);
            return data;
        }

        /// <summary>The lines being closed (isosid: the order line).</summary>
        public DataSet GetOrderCloseItem(int id, string autoids)
        {
            DataSet data = new DataSet("OrderClose");
            Fill(data, "OrderClose", "select autoid as isosid from ex_orderdetail where id = @p0 and charindex(',' + convert(nvarchar(20), autoid) + ',', ',' + @p1 + ',') > 0", id, autoids ?? string.Empty);
            return data;
        }

        /// <summary>Closes the lines the arguments name (whole orders for whole arguments).</summary>
        public void Close(ArrayList args)
        {
            foreach (CloseArgs arg in args)
            {
                Close(arg);
            }
        }

        public void Open(ArrayList args)
        {
            foreach (CloseArgs arg in args)
            {
                Open(arg);
            }
        }

        /// <summary>Applies a batch audit given as arguments: each order's new state and verifier.</summary>
        public void BatchAudit(ArrayList args)
        {
            foreach (AuditArgs arg in args)
            {
                Execute("update ex_order set iverifystate = @p1, cverifier = @p2, dverifydate = @p3 where id = @p0", arg.ID, arg.VarifyState, arg.Verifier, DateTime.Today);
            }
        }
    }

    public partial class CreditPersist
    {
        /// <summary>A letter of credit that negotiation or settlement has used may not be un-audited.</summary>
        public bool CreditCanNotUnAudit(int id)
        {
            return Convert.ToInt32(Scalar("select count(*) from ex_credit where id = @p0 and (dnegotiationdate is not null or dexsettledate is not null)", id)) > 0;
        }

        /// <summary>Whether one of the orders (an SQL list of quoted codes, as the caller made it) is closed.</summary>
        public bool HasClosedOrder(string orderCodes)
        {
            return Convert.ToInt32(Scalar("select count(*) from ex_order where ccode in (" + orderCodes + ") and isnull(ccloser, '') <> ''")) > 0;
        }

        /// <summary>Keeps a text the letter of credit screen remembers, by name, for the user.</summary>
        public void SaveStrToDB(string fieldname, string fieldvalue)
        {
            if (Execute("update ex_userstring set cvalue = @p2 where cuser_id = @p0 and cname = @p1", Login.UserInfo.UserId, fieldname, fieldvalue) == 0)
            {
                Execute("insert into ex_userstring (cuser_id, cname, cvalue) values (@p0, @p1, @p2)", Login.UserInfo.UserId, fieldname, fieldvalue);
            }
        }
    }

    public partial class InvoicePersist
    {
        /// <summary>The letters of credit of the orders a consignment was made from.</summary>
        public DataTable GetCreditByConsignmentId(int consignmentId)
        {
            return Query("select distinct c.* from ex_credit c inner join ex_consignment s on charindex(',' + s.cgeneralordercode + ',', ',' + c.cgeneralordercode + ',') > 0 where s.id = @p0", consignmentId);
        }
    }

    public partial class FarePersist
    {
        /// <summary>The fare control classes of a fee (expense class) code, in a currency.</summary>
        public DataSet GetFareControlClass(string code, string cexchName)
        {
            DataSet data = new DataSet("FareControl");
            Fill(data, "FareControl", "select * from ex_farecontrol where ccode = @p0 and cexch_name = @p1", code, cexchName);
            return data;
        }

        /// <summary>The fare an order (code) may have.</summary>
        public double GetFareControlMoney(string code)
        {
            object money = Scalar("select sum(isnull(fcontrolmoney, 0)) from ex_farecontrol where ccode = @p0", code);
            return money == null || money == DBNull.Value ? 0 : Convert.ToDouble(money);
        }

        /// <summary>The fare the other fares of the order (code) already have (not counting fare id).</summary>
        public double GetFareSumMoney(string code, string id)
        {
            return Sum("select sum(isnull(d.fnatmoney, 0)) from ex_faredetail d inner join ex_fare m on m.id = d.id where m.csourcecode = @p0 and convert(nvarchar(20), m.id) <> @p1", code, id);
        }

        public double GetFareSumMoney(string code, string id, string cexchName, string cexpcode)
        {
            return Sum("select sum(isnull(d.fmoney, 0)) from ex_faredetail d inner join ex_fare m on m.id = d.id where m.csourcecode = @p0 and convert(nvarchar(20), m.id) <> @p1 and m.cexch_name = @p2 and d.cexpcode = @p3", code, id, cexchName, cexpcode);
        }

        public double GetFareSumExpcMoney(string code, string id, string cexchName, string cexpccode)
        {
            return Sum("select sum(isnull(d.fmoney, 0)) from ex_faredetail d inner join ex_fare m on m.id = d.id where m.csourcecode = @p0 and convert(nvarchar(20), m.id) <> @p1 and m.cexch_name = @p2 and d.cexpccode = @p3", code, id, cexchName, cexpccode);
        }

        /// <summary>Whether the order (code) controls its fares, and how.</summary>
        public void GetPOFareControl(string code, ref int isControlFare, ref int fareControlType)
        {
            DataTable table = Query("select isnull(ifarecontrolid, 0) as ifarecontrolid, isnull(ifarecontroltypeid, 0) as ifarecontroltypeid from ex_order where ccode = @p0", code);
            if (table.Rows.Count > 0)
            {
                isControlFare = Convert.ToInt32(table.Rows[0]["ifarecontrolid"]);
                fareControlType = Convert.ToInt32(table.Rows[0]["ifarecontroltypeid"]);
            }
        }

        private double Sum(string sql, params object[] args)
        {
            object sum = Scalar(sql, args);
            return sum == null || sum == DBNull.Value ? 0 : Convert.ToDouble(sum);
        }
    }

    public partial class PriceArchivePersist
    {
        /// <summary>The prices already defined for the inventory (or inventory class) and price unit of a line, in a currency.</summary>
        public UFDataTable GetPriceDefineByInventoryAndComunit(PriceArchiveDetailItem current, string cexchName)
        {
            DataTable table = Query("select d.*, m.cincotermcode from ex_pricearchivedetail d inner join ex_pricearchive m on m.id = d.id"
                + " where m.cexch_name = @p0 and isnull(d.cinvcode, '') = @p1 and isnull(d.cinvccode, '') = @p2 and isnull(d.cpricecomunitcode, '') = @p3 and d.autoid <> @p4",
                cexchName, current.cinvcode, current.cinvccode, Convert.ToString(current["cpricecomunitcode"]), current.autoid);
            table.TableName = "PriceArchiveDetail";
            return new UFDataTable(table);
        }
    }

    public partial class ProcessDefinePersist
    {
        /// <summary>The process (by its guid).</summary>
        public UFDataSet GetData(string processguid)
        {
            UFDataSet data = NewData();
            DataSet ds = (DataSet)data.InnerDataSet;
            Fill(ds, ds.Tables[0].TableName, "select *, " + UftsText + " as ufts from ex_process where guid = @p0", processguid);
            Fill(ds, ds.Tables[1].TableName, "select d.* from ex_processdetail d inner join ex_process m on m.id = d.id where m.guid = @p0 order by d.iorder", processguid);
            ds.AcceptChanges();
            return data;
        }

        /// <summary>A process a plan uses may not be deleted.</summary>
        public bool CanDelete(int id)
        {
            return Convert.ToInt32(Scalar("select count(*) from ex_processplan p inner join ex_process m on m.guid = p.processguid where m.id = @p0", id)) == 0;
        }

        /// <summary>A process whose plans were carried out may not be changed.</summary>
        public bool CanModify(int id)
        {
            return Convert.ToInt32(Scalar("select count(*) from ex_processexecution e inner join ex_process m on m.guid = e.processguid where m.id = @p0", id)) == 0;
        }

        /// <summary>The phases of the process (by guid) that were carried out: phase guid to its count.</summary>
        public Hashtable QueryExecutedPhase(string processguid)
        {
            Hashtable phases = new Hashtable();
            foreach (DataRow row in Query("select phaseguid, count(*) as n from ex_processexecution where processguid = @p0 group by phaseguid", processguid).Rows)
            {
                phases[Convert.ToString(row["phaseguid"])] = row["n"];
            }
            return phases;
        }

        /// <summary>Whether a stock-up was made under the process.</summary>
        public bool QueryHasStockup(string processguid)
        {
            return Convert.ToInt32(Scalar("select count(*) from ex_stockup where processguid = @p0", processguid)) > 0;
        }
    }

    public partial class ProcessPlanPersist
    {
        /// <summary>The plan of an order and process.</summary>
        public UFDataSet GetData(string orderguid, string processguid)
        {
            UFDataSet data = NewData();
            DataSet ds = (DataSet)data.InnerDataSet;
            Fill(ds, ds.Tables[0].TableName, "select *, " + UftsText + " as ufts from ex_processplan where orderguid = @p0 and processguid = @p1", orderguid, processguid);
            Fill(ds, ds.Tables[1].TableName, "select d.* from ex_processplandetail d inner join ex_processplan m on m.id = d.id where m.orderguid = @p0 and m.processguid = @p1", orderguid, processguid);
            ds.AcceptChanges();
            return data;
        }

        /// <summary>Deletes the plans of an order.</summary>
        public void Delete(string orderguid)
        {
            Execute("delete d from ex_processplandetail d inner join ex_processplan m on m.id = d.id where m.orderguid = @p0; delete from ex_processplan where orderguid = @p0", orderguid);
        }

        /// <summary>The plan of an order (code) and process, with its execution count.</summary>
        public UFDataSet GetProcessPlanDetail(string cordercode, string processguid, int iexecutetime, string objectid)
        {
            UFDataSet data = NewData();
            DataSet ds = (DataSet)data.InnerDataSet;
            Fill(ds, ds.Tables[0].TableName, "select *, " + UftsText + " as ufts from ex_processplan where cordercode = @p0 and processguid = @p1", cordercode, processguid);
            Fill(ds, ds.Tables[1].TableName, "select d.*, (select count(*) from ex_processexecution e where e.planguids = d.guids and e.cvouchtype = @p2 and e.iexecutetime = @p3) as iexecuted"
                + " from ex_processplandetail d inner join ex_processplan m on m.id = d.id where m.cordercode = @p0 and m.processguid = @p1", cordercode, processguid, objectid, iexecutetime);
            ds.AcceptChanges();
            return data;
        }

        /// <summary>
        /// The plan control of a voucher's phase: "" when the previous phase of the order line was carried
        /// out (or there is none), "0" when the plan blocks the voucher, else the previous phase's name.
        /// </summary>
        public string PlanControlCheckWithPrePhase(string proccode, string ordercode, int irowno, string vouchguid, string vouchertype, int iexetime)
        {
            DataTable pre = Query("select top 1 d.cphasename, d.guids, isnull(m.bcontrol, 0) as bcontrol from ex_processplandetail d inner join ex_processplan m on m.id = d.id"
                + " where m.cordercode = @p0 and m.cprocesscode = @p1 and d.iorder < (select min(x.iorder) from ex_processplandetail x inner join ex_phase ph on ph.cphasecode = x.cphasecode where x.id = m.id and ph.vouchcode = @p2)"
                + " order by d.iorder desc", ordercode, proccode, vouchertype);
            if (pre.Rows.Count == 0)
            {
                return string.Empty;
            }
            int executed = Convert.ToInt32(Scalar("select count(*) from ex_processexecution where planguids = @p0 and iorderrowno = @p1 and iexecutetime = @p2 and vouchguid <> @p3",
                pre.Rows[0]["guids"], irowno, iexetime, vouchguid));
            if (executed > 0)
            {
                return string.Empty;
            }
            return Convert.ToBoolean(pre.Rows[0]["bcontrol"]) ? "0" : Convert.ToString(pre.Rows[0]["cphasename"]);
        }

        public bool QueryPlanDetailExecuted(string guids)
        {
            return Convert.ToInt32(Scalar("select count(*) from ex_processexecution where planguids = @p0", guids)) > 0;
        }

        /// <summary>The lines of the plan (by guid) that were carried out: line guid to its count.</summary>
        public Hashtable QueryPlanDetailExecutedStat(string guid)
        {
            Hashtable lines = new Hashtable();
            foreach (DataRow row in Query("select e.planguids, count(*) as n from ex_processexecution e inner join ex_processplandetail d on d.guids = e.planguids inner join ex_processplan m on m.id = d.id where m.guid = @p0 group by e.planguids", guid).Rows)
            {
                lines[Convert.ToString(row["planguids"])] = row["n"];
            }
            return lines;
        }

        public bool QueryPlanExecuted(string guid)
        {
            return QueryPlanDetailExecutedStat(guid).Count > 0;
        }

        /// <summary>
        /// Of the orders a plan is to be copied to ("guid,guid", and their ufts "t,t"), those still as
        /// read and without a plan; their guids ("guid,guid").
        /// </summary>
        public string[] UpdateCanCopyOrders(string orderGuids, string orderUfts)
        {
            string[] guids = (orderGuids ?? string.Empty).Split(',');
            string[] ufts = (orderUfts ?? string.Empty).Split(',');
            ArrayList ok = new ArrayList();
            for (int i = 0; i < guids.Length; i++)
            {
                string guid = guids[i].Trim('\'', ' ');
                if (guid.Length == 0)
                {
                    continue;
                }
                int moved = Execute("update ex_order set id = id where guid = @p0 and " + UftsText + " = @p1 and not exists (select 1 from ex_processplan where orderguid = @p0)",
                    guid, i < ufts.Length ? ufts[i].Trim('\'', ' ') : string.Empty);
                if (moved > 0)
                {
                    ok.Add(guid);
                }
            }
            return (string[])ok.ToArray(typeof(string));
        }

        /// <summary>Copies a plan (of source order and process) to the orders ("guid,guid"); the new plans.</summary>
        public UFDataSet CopyVoucher(string orderGuids, string srcOrderGuid, string srcOrderCode, string srcProcessGuid, string userName, string operDate)
        {
            UFDataSet source = GetData(srcOrderGuid, srcProcessGuid);
            UFDataSet copies = NewData();
            DataSet target = (DataSet)copies.InnerDataSet;
            DataSet from = (DataSet)source.InnerDataSet;
            foreach (string g in (orderGuids ?? string.Empty).Split(','))
            {
                string guid = g.Trim('\'', ' ');
                if (guid.Length == 0 || from.Tables[0].Rows.Count == 0)
                {
                    continue;
                }
                DataRow header = target.Tables[0].NewRow();
                foreach (DataColumn column in from.Tables[0].Columns)
                {
                    if (target.Tables[0].Columns.Contains(column.ColumnName))
                    {
                        header[column.ColumnName] = from.Tables[0].Rows[0][column];
                    }
                }
                header["orderguid"] = guid;
                header["guid"] = Guid.NewGuid().ToString();
                header["cmaker"] = userName;
                target.Tables[0].Rows.Add(header);
            }
            return copies;
        }
    }

    public partial class StockupPersist
    {
        /// <summary>The stock-ups made from a consignment, but the one being saved (stockup ccode).</summary>
        public UFDataSet GetDataFromConsignmentID(int consignmentId, string ccode)
        {
            UFDataSet data = NewData();
            DataSet ds = (DataSet)data.InnerDataSet;
            Fill(ds, ds.Tables[0].TableName, "select *, " + UftsText + " as ufts from ex_stockup where consignmentid = @p0 and isnull(ccode, '') <> @p1", consignmentId, ccode ?? string.Empty);
            Fill(ds, ds.Tables[1].TableName, "select d.* from ex_stockupdetail d inner join ex_stockup m on m.id = d.id where m.consignmentid = @p0 and isnull(m.ccode, '') <> @p1", consignmentId, ccode ?? string.Empty);
            ds.AcceptChanges();
            return data;
        }

        /// <summary>The consignment's lines with what other stock-ups (not stockupId) already took of them.</summary>
        public DataTable GetTempStockupFromConsignment(int consignmentId, int stockupId)
        {
            return Query("select c.iconsignmentrowno, c.cinvcode, c.fquantity, isnull((select sum(d.fstockupqty) from ex_stockupdetail d inner join ex_stockup m on m.id = d.id"
                + " where m.consignmentid = c.id and convert(nvarchar(20), m.id) <> @p1 and d.iconsignmentrowno = c.iconsignmentrowno), 0) as fstockupqty from ex_consignmentdetail c where c.id = @p0", consignmentId, stockupId);
        }

        /// <summary>The number of consignment lines the stock-up covers.</summary>
        public int QueryDistinctRowsCount(int id)
        {
            return Convert.ToInt32(Scalar("select count(distinct iconsignmentrowno) from ex_stockupdetail where id = @p0", id));
        }

        public void Save(Stockup data)
        {
            UFDataSet set = data;
            Persist(ref set);
        }
    }

    public partial class PackingPersist
    {
        public void Save(Packing data)
        {
            UFDataSet set = data;
            Persist(ref set);
        }

        /// <summary>
        /// The step before a packing draft is saved with an accessory: the accessory is the packing's
        /// (kept with it); false stops the save.
        /// </summary>
        public bool BeforeSaveDraft(Packing packing, string accessory, bool isNew, LoginService context)
        {
            if (packing == null)
            {
                return false;
            }
            if (packing.packingHeader.InnerTable.Columns.Contains("caccessory"))
            {
                packing.packingHeader.InnerTable.Rows[0]["caccessory"] = accessory;
            }
            return true;
        }
    }

    public partial class UnconsignmentPersist
    {
        public void Save(ref Unconsignment data)
        {
            UFDataSet set = data;
            Persist(ref set);
        }

        /// <summary>Closes the whole unconsignment (header and every line).</summary>
        public void CloseVoucher(CloseArgs arg)
        {
            UpdateVoucherUfts(arg);
            Execute("update ex_consignmentdetail set clinecloser = @p1, dlineclosedate = @p2 where id = @p0 and isnull(clinecloser, '') = ''; update ex_consignment set ccloser = @p1, dclosedate = @p2 where id = @p0",
                arg.ID, arg.UserName, DateTime.Today);
        }

        public void OpenVoucher(CloseArgs arg)
        {
            UpdateVoucherUfts(arg);
            Execute("update ex_consignmentdetail set clinecloser = null, dlineclosedate = null where id = @p0; update ex_consignment set ccloser = null, dclosedate = null where id = @p0", arg.ID);
        }

        /// <summary>Closes the header when all its lines are closed, and opens it when one is open.</summary>
        public void IsConsignmentClosed(CloseArgs arg)
        {
            Execute("update ex_consignment set ccloser = case when exists (select 1 from ex_consignmentdetail where id = @p0 and isnull(clinecloser, '') = '') then null else @p1 end,"
                + " dclosedate = case when exists (select 1 from ex_consignmentdetail where id = @p0 and isnull(clinecloser, '') = '') then null else @p2 end where id = @p0", arg.ID, arg.UserName, DateTime.Today);
        }

        /// <summary>The lines being closed or opened ("1,2"), for the stock on hand.</summary>
        public UFDataSet GetCloseDataForStStock(int id, string autoids)
        {
            return GetData(id, autoids);
        }
    }
}
