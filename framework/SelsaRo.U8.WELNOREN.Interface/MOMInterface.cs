using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.WELNOREN.Interface
{
    /// <summary>
    /// The manufacturing orders made from export order lines (mom_orderdetail rows whose demand source is
    /// an export order line: SoType 4, SoDId the line). A changed or closed export order line takes its
    /// manufacturing orders away (those not started) or updates their demand.
    /// </summary>
    public class MOMInterface
    {
        private const int ExportOrder = 4;
        private readonly CalledContext context;

        public MOMInterface(CalledContext context)
        {
            this.context = context;
        }

        /// <summary>Deletes the not yet started manufacturing orders of the lines (isosid); false when one of them has started.</summary>
        public bool DeleteMoFromEx(DataSet lines, bool inTransaction)
        {
            return Each(lines, (conn, trans, line) =>
            {
                SqlCommand started = new SqlCommand("select count(*) from mom_orderdetail where SoType = @t and SoDId = @id and isnull(Status, 1) > 1", conn, trans);
                started.Parameters.AddWithValue("@t", ExportOrder);
                started.Parameters.AddWithValue("@id", Convert.ToString(line["isosid"]));
                if (Convert.ToInt32(started.ExecuteScalar()) > 0)
                {
                    return false;
                }
                SqlCommand delete = new SqlCommand("delete from mom_orderdetail where SoType = @t and SoDId = @id", conn, trans);
                delete.Parameters.AddWithValue("@t", ExportOrder);
                delete.Parameters.AddWithValue("@id", Convert.ToString(line["isosid"]));
                delete.ExecuteNonQuery();
                return true;
            });
        }

        /// <summary>Sets the demand of the lines' manufacturing orders to the changed lines (quantity, inventory, date).</summary>
        public bool PushMoFromEx(DataSet lines, bool inTransaction)
        {
            return Each(lines, (conn, trans, line) =>
            {
                SqlCommand update = new SqlCommand("update mom_orderdetail set Qty = @qty, InvCode = @inv, DueDate = @date where SoType = @t and SoDId = @id", conn, trans);
                update.Parameters.AddWithValue("@qty", line.Table.Columns.Contains("fquantity") ? line["fquantity"] : DBNull.Value);
                update.Parameters.AddWithValue("@inv", line.Table.Columns.Contains("cinvcode") ? line["cinvcode"] : DBNull.Value);
                update.Parameters.AddWithValue("@date", line.Table.Columns.Contains("dshippingdate") ? line["dshippingdate"] : DBNull.Value);
                update.Parameters.AddWithValue("@t", ExportOrder);
                update.Parameters.AddWithValue("@id", Convert.ToString(line["isosid"]));
                update.ExecuteNonQuery();
                return true;
            });
        }

        /// <summary>Runs the step for every line in one transaction of the account database; false (and nothing done) when a step fails.</summary>
        private bool Each(DataSet lines, Func<SqlConnection, SqlTransaction, DataRow, bool> step)
        {
            string connString = new LoginService(context).UserInfo.ConnString;
            if (connString.StartsWith("Provider=", StringComparison.OrdinalIgnoreCase))
            {
                connString = connString.Substring(connString.IndexOf(';') + 1);
            }
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                foreach (DataRow line in lines.Tables[0].Rows)
                {
                    if (!step(conn, trans, line))
                    {
                        trans.Rollback();
                        return false;
                    }
                }
                trans.Commit();
                return true;
            }
        }
    }
}
