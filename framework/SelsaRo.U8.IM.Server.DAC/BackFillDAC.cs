/*
 * Posts arrival quantities back to the import order lines. DoFillBack adds each entity's offsets
 * to its order line inside one transaction, lowers the remaining refused quantity of a source
 * arrival line where there is one, and rolls the whole batch back on any failure.
 * DoBackFillWhenAddDelete adds or removes all lines of one arrival in a single statement.
 */
using System;
using System.Data.SqlClient;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Posts arrival quantities back to the import order lines (and the arrival a return comes from) in one transaction.</summary>
    public class BackFillDAC : DACBase, IBackFillDAC
    {
        public BackFillDAC(LoginService login) : base(login)
        {
        }

        public void DoFillBack(BackFillEntityCollection entities)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // One transaction covers every entity; the commit follows the loop, so a partial
                // batch is never kept.
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (BackFillEntity e in entities)
                    {
                        // isnull(..., 0) counts a null counter as zero, and a negative offset
                        // lowers it: farrquantity 10 with fqtyoffset -4 becomes 6.
                        SqlCommand cmd = NewCommand(conn,
                            "update im_orderdetail set farrquantity = isnull(farrquantity, 0) + @p1, farrnum = isnull(farrnum, 0) + @p2, " +
                            "frefusequantity = isnull(frefusequantity, 0) + @p3, frefusenum = isnull(frefusenum, 0) + @p4 where autoid = @p0",
                            new object[] { e.orderautoid, e.fqtyoffset, e.fnumoffset, e.frefuseqtyoffset, e.frefusenumoffset });
                        // The connection has a pending transaction, so SqlClient refuses to run a
                        // command on it unless Transaction is set.
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                        if (e.sourceautoid != e.orderautoid && e.sourceobjectid != null && e.sourceobjectid.ToUpper() == "IM25")
                        {
                            // Subtracts the refused offset: a remain of 5 with frefuseqtyoffset 2
                            // leaves 3.
                            cmd = NewCommand(conn, "update pu_arrivalvouchs set frefusequantity_remain = isnull(frefusequantity_remain, 0) - @p1 where autoid = @p0",
                                new object[] { e.sourceautoid, e.frefuseqtyoffset });
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
                catch
                {
                    // Undoes the updates of every entity in this call, then rethrows the original
                    // exception.
                    tran.Rollback();
                    throw;
                }
            }
        }

        /// <summary>Adds (cOperation "add") or removes ("delete") all lines of an arrival on their source lines.</summary>
        public void DoBackFillWhenAddDelete(string id, string objectId, string operation, string sourceUfts)
        {
            // "Delete" or "del" in any case gives -1, while "add", any other value, or null gives
            // +1.
            int sign = operation != null && operation.ToLower().StartsWith("del") ? -1 : 1;
            // Joins the arrival's lines to their order lines through iorderdid and changes only
            // farrquantity by sign times fquantity. A non-numeric id makes int.Parse throw
            // FormatException.
            Execute("update o set o.farrquantity = isnull(o.farrquantity, 0) + @p1 * d.fquantity from im_orderdetail o join pu_arrivalvouchs d on d.iorderdid = o.autoid where d.id = @p0",
                int.Parse(id), sign);
        }
    }
}
