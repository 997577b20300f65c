using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>
    /// Versions, changes and locks of the vouchers that have them: a change (alteration) keeps the
    /// voucher's previous version in the history tables (MainTable + "_h", DetailTable + "_h"), which a
    /// deleted change is recovered from.
    /// </summary>
    public abstract partial class VoucherPersist
    {
        /// <summary>Keeps the voucher as it is now in the history tables.</summary>
        public void SaveToHistory(int id)
        {
            Execute("insert into " + MainTable + "_h select * from " + MainTable + " where id = @p0; insert into " + DetailTable + "_h select * from " + DetailTable + " where id = @p0", id);
        }

        /// <summary>Puts the voucher back as its history keeps version iversion.</summary>
        public void RecorverFromHistory(int id, int iversion)
        {
            Execute("delete from " + DetailTable + " where id = @p0; delete from " + MainTable + " where id = @p0;"
                + " insert into " + MainTable + " select * from " + MainTable + "_h where id = @p0 and iversion = @p1;"
                + " insert into " + DetailTable + " select * from " + DetailTable + "_h where id = @p0 and iversion = @p1;"
                + " delete from " + DetailTable + "_h where id = @p0 and iversion = @p1; delete from " + MainTable + "_h where id = @p0 and iversion = @p1", id, iversion);
        }

        /// <summary>Audits a change of the voucher (its new version).</summary>
        public void ChangeAudit(AuditArgs arg)
        {
            Execute("update " + MainTable + " set iverifystate = 2, calter = @p1, dalterdate = @p2 where id = @p0", arg.ID, arg.Verifier, DateTime.Today);
        }

        public void ChangedUnAudit(AuditArgs arg)
        {
            Execute("update " + MainTable + " set iverifystate = 0 where id = @p0", arg.ID);
        }

        /// <summary>Locks the voucher for the user (clocker), unless someone changed it since it was read.</summary>
        public void Lock(LockArgs arg)
        {
            UpdateVoucherUfts(arg);
            Execute("update " + MainTable + " set clocker = @p1 where id = @p0", arg.ID, arg.UserName);
        }

        public void UnLock(LockArgs arg)
        {
            UpdateVoucherUfts(arg);
            Execute("update " + MainTable + " set clocker = null where id = @p0", arg.ID);
        }

        /// <summary>The voucher with only the given lines ("1,2"; "" for all).</summary>
        public UFDataSet GetData(int id, string autoids)
        {
            UFDataSet data = GetData(id);
            if (!string.IsNullOrEmpty(autoids))
            {
                ArrayList keep = new ArrayList(autoids.Split(','));
                DataTable detail = ((DataSet)data.InnerDataSet).Tables[1];
                for (int i = detail.Rows.Count - 1; i >= 0; i--)
                {
                    if (!keep.Contains(Convert.ToString(detail.Rows[i]["autoid"])))
                    {
                        detail.Rows.RemoveAt(i);
                    }
                }
            }
            return data;
        }

        /// <summary>Saves a draft: the voucher as it is, flagged bdraft.</summary>
        public void SaveAsDraft(ref UFDataSet data)
        {
            DataTable header = ((DataSet)data.InnerDataSet).Tables[0];
            foreach (DataRow row in header.Rows)
            {
                if (row.RowState != DataRowState.Deleted && header.Columns.Contains("bdraft"))
                {
                    row["bdraft"] = true;
                }
            }
            Persist(ref data);
        }

        /// <summary>Saves a draft after the step before, which gets the voucher and whether it is new; the step's false stops the save.</summary>
        public void SaveAsDraft(ref UFDataSet data, Func<UFDataSet, bool, bool> beforeSave)
        {
            DataTable header = ((DataSet)data.InnerDataSet).Tables[0];
            bool isNew = header.Rows.Count > 0 && header.Rows[0].RowState == DataRowState.Added;
            if (beforeSave(data, isNew))
            {
                SaveAsDraft(ref data);
            }
        }

        /// <summary>Whether an inventory is kept in stock, so it can be stocked up (not a service, not a non-stock item).</summary>
        public bool InventoryCanStockUp(string cinvcode)
        {
            return Convert.ToInt32(Scalar("select count(*) from inventory where cinvcode = @p0 and isnull(bservice, 0) = 0 and isnull(binvtype, 0) = 0", cinvcode)) > 0;
        }

        /// <summary>The first day of the account's current period.</summary>
        public string GetPeriodStartDate()
        {
            object date = Scalar("select min(dBegin) from UA_Period where cAcc_Id = @p0 and iYear = @p1", Login.UserInfo.AccID, Login.UserInfo.iYear);
            return date == null || date == DBNull.Value ? DateTime.MinValue.ToString("yyyy-MM-dd") : Convert.ToDateTime(date).ToString("yyyy-MM-dd");
        }
    }
}
