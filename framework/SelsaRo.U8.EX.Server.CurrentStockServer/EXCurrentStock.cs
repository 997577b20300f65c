/*
 * Keeps the CurrentStock rows of each inventory and warehouse in step with the export vouchers.
 * StockLines turns the voucher's detail table into a work table of stock-taking lines. Check looks
 * up each line's available quantity and adds an exception entry for every line that falls short.
 * StockControl runs that check, then moves each line's quantity into or out of fOutQuantity. The
 * DeletePreKeep overloads lower fStopQuantity through Release.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.CurrentStockServer
{
    /// <summary>
    /// The stock on hand of the export vouchers, in the account's CurrentStock (inventory and warehouse:
    /// iQuantity on hand, fOutQuantity promised to vouchers not yet out). A check finds the lines whose
    /// quantity is more than the available quantity (on hand less promised) and reports them under the
    /// key CheckExceptionKey; a stock control takes a voucher's quantities (saving it) or gives them back
    /// (deleting, closing or un-auditing it) and reports what would go below zero under ControlExceptionKey.
    /// </summary>
    public class EXCurrentStock : PersistBase, ICurrentStock, IPreKeep
    {
        public const string CheckExceptionKey = "stockcheck";
        public const string ControlExceptionKey = "stockcontrol";

        public EXCurrentStock(LoginService login)
            : base(login)
        {
        }

        /// <summary>
        /// Read by Release: when true, a release that matches no CurrentStock row throws
        /// CurrentStockException; when false it returns quietly.
        /// </summary>
        public bool ThrowException { get; set; }

        public void StockCheck(UFDataSet data, string objectId)
        {
            Check(StockLines(data), CheckExceptionKey);
        }

        public void StockCheckByStockUp(UFDataSet data, string objectId)
        {
            Check(StockLines(data), CheckExceptionKey);
        }

        public void StockControl(UFDataSet data, string objectId, UFBizOperationTypeEnum operation, bool bZeroOut)
        {
            // Delete, Close, UnAudit and UndoCommit give stock back; every other operation takes
            // it.
            bool giveBack = operation == UFBizOperationTypeEnum.Delete || operation == UFBizOperationTypeEnum.Close
                || operation == UFBizOperationTypeEnum.UnAudit || operation == UFBizOperationTypeEnum.UndoCommit;
            DataTable lines = StockLines(data);
            // Only a taking operation without zero-out is checked, and the check runs before any
            // update; reversals and zero-out runs go straight to the updates.
            if (!giveBack && !bZeroOut)
            {
                Check(lines, ControlExceptionKey);
            }
            foreach (DataRow line in lines.Rows)
            {
                decimal quantity = Convert.ToDecimal(line["fquantity"]);
                // isnull lets a row with no promised quantity start from 0. Example: a line of 5
                // adds 5 to fOutQuantity on save and -5 on delete.
                Execute("update CurrentStock set fOutQuantity = isnull(fOutQuantity, 0) + @p0 where cInvCode = @p1 and cWhCode = @p2",
                    giveBack ? -quantity : quantity, line["cinvcode"], line["cwhcode"]);
            }
        }

        public void CommitStock(string objectId, bool bZeroOut)
        {
            if (bZeroOut)
            {
                // Every row whose promised quantity is above its on-hand quantity is lowered to
                // it, e.g. iQuantity 8 and fOutQuantity 11 becomes 8; without zero-out nothing
                // changes.
                Execute("update CurrentStock set fOutQuantity = iQuantity where isnull(fOutQuantity, 0) > isnull(iQuantity, 0)");
            }
        }

        #region reservations
        public void DeletePreKeep(Order data, ADODB.Connection conn)
        {
            foreach (OrderDetailItem line in data.orderDetail)
            {
                DeletePreKeep(line, conn);
            }
        }

        public void DeletePreKeep(UFDataRowView line, ADODB.Connection conn)
        {
            Release(line["cinvcode"], line["cwhcode"], line["fprekeepchdqty"]);
        }

        public void DeletePreKeep(DataRow line, ADODB.Connection conn)
        {
            // A deleted DataRow's current values can't be read, so its Original version supplies
            // the inventory, warehouse and reserved quantity.
            DataRowVersion version = line.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
            Release(line["cinvcode", version], line["cwhcode", version], line["fprekeepchdqty", version]);
        }

        /// <summary>Gives back a line's reserved quantity to the stock on hand.</summary>
        private void Release(object invCode, object whCode, object quantity)
        {
            if (quantity == DBNull.Value || Convert.ToDecimal(quantity) == 0)
            {
                return;
            }
            int count = Execute("update CurrentStock set fStopQuantity = isnull(fStopQuantity, 0) - @p0 where cInvCode = @p1 and cWhCode = @p2",
                Convert.ToDecimal(quantity), invCode, whCode);
            // Zero rows updated means no CurrentStock row exists for that inventory and warehouse.
            if (count == 0 && ThrowException)
            {
                throw new CurrentStockException("no stock of " + invCode + " in warehouse " + whCode);
            }
        }
        #endregion

        /// <summary>The voucher's lines that take stock: inventory, warehouse, quantity (services and non-stock lines left out).</summary>
        private static DataTable StockLines(UFDataSet data)
        {
            DataSet ds = (DataSet)data.InnerDataSet;
            DataTable detail = ds.Tables[1];
            DataTable lines = new DataTable("lines");
            lines.Columns.Add("cinvcode", typeof(string));
            lines.Columns.Add("cwhcode", typeof(string));
            lines.Columns.Add("fquantity", typeof(decimal));
            lines.Columns.Add("row", typeof(int));
            int row = 0;
            foreach (DataRow line in detail.Rows)
            {
                // Deleted rows skip the increment, so row counts live detail rows only, the
                // position the error report points at.
                if (line.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // Example: live rows stock, service, stock give work rows numbered 0 and 2; a
                // detail table without a cwhcode column gives none.
                if (!Flag(line, "binvtype") && !Flag(line, "bservice") && detail.Columns.Contains("cwhcode")
                    && line["cinvcode"] != DBNull.Value && line["fquantity"] != DBNull.Value)
                {
                    lines.Rows.Add(line["cinvcode"], line["cwhcode"], line["fquantity"], row);
                }
                row++;
            }
            return lines;
        }

        private static bool Flag(DataRow line, string column)
        {
            // A missing column or a null value reads as false.
            return line.Table.Columns.Contains(column) && line[column] != DBNull.Value && Convert.ToBoolean(line[column]);
        }

        /// <summary>Reports every line whose quantity is more than the available stock.</summary>
        private void Check(DataTable lines, string key)
        {
            UFBizException e = new UFBizException();
            foreach (DataRow line in lines.Rows)
            {
                // Available is on hand less promised less reserved. Example: iQuantity 10,
                // fOutQuantity 3, fStopQuantity 2 gives 5, so a line of 6 is reported and a line
                // of 5 passes.
                object available = Scalar("select sum(isnull(iQuantity, 0) - isnull(fOutQuantity, 0) - isnull(fStopQuantity, 0)) from CurrentStock where cInvCode = @p0 and cWhCode = @p1",
                    line["cinvcode"], line["cwhcode"]);
                decimal quantity = Convert.ToDecimal(line["fquantity"]);
                // sum over no matching rows gives null, which counts as short rather than as zero.
                if (available == DBNull.Value || available == null || Convert.ToDecimal(available) < quantity)
                {
                    e.AddException(key, "SelsaRo.U8.EX.Inventory.InvQuantity", new string[] { "n1", Convert.ToString(line["cinvcode"]) }, string.Empty, "fquantity", (int)line["row"]);
                }
            }
            // Every short line is gathered into the one exception before Raise, so the report
            // covers all of them, not just the first.
            e.Raise();
        }
    }
}
