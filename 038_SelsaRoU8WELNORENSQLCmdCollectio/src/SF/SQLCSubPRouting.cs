/*
 * Builds SQL Server commands for routings of type 2 on a production part, joining sfc_prouting to
 * sfc_proutingpart and identifying a routing by its IdentCode rather than by a version. Each
 * factory returns a new SqlCommand with typed parameters but no values, leaving the values,
 * connection and transaction to the caller. The _Lock variant holds an update lock while inside a
 * transaction.
 */
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
    public class SQLCSubPRouting : SqlCmdCollection
    {
        public SQLCSubPRouting()
        {
        }

        protected SqlCommand _newGetIdByIdentCode()
        {
            SqlCommand cmd = new SqlCommand(
                "SELECT sfc_prouting.PRoutingId FROM sfc_prouting ,sfc_proutingpart " +
                "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                " and sfc_proutingpart.PartId = @PartId" +
                " AND sfc_prouting.IdentCode = @IdentCode"
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar, 20));
            return cmd;
        }

        /// <summary>
        /// 判断该生产部件上是否已经存在委外工艺路线
        /// </summary>
        protected SqlCommand _newGetSubProutingCntByPartId()
        {
            // Always returns one row: Cnt is 0 when the part has no type-2 routing, and routings
            // of every status are counted.
            SqlCommand cmd = new SqlCommand(
                 "SELECT count(1) as Cnt FROM sfc_prouting ,sfc_proutingpart " +
                 "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                 " and sfc_prouting.RountingType = 2 and sfc_proutingpart.PartId = @PartId"
                 );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// 判断该生产部件上是否已经存在委外工艺路线(排除作废的)
        /// </summary>
        protected SqlCommand _newGetSubProutingCntByPartIdForDisuse()
        {
            SqlCommand cmd = new SqlCommand(
                 "SELECT count(1) as Cnt FROM sfc_prouting ,sfc_proutingpart " +
                 "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                 " and sfc_prouting.RountingType = 2 and sfc_proutingpart.PartId = @PartId and sfc_prouting.status != 4 "//检查存在的工艺路线，要排除作废的
                 );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            return cmd;
        }

        #region 多线程处理--前台明细表新增加记录，同时工艺路线制单，并添加工艺路线明细，会出现问题。
        #region 筛选工艺路线加锁
        protected SqlCommand _newGetIdByIdentCode_Lock()
        {
            // The subquery is compared with =, so more than one matching routing makes SQL Server
            // raise an error. The UPDLOCK on the found row lasts until the surrounding transaction
            // ends, which serializes concurrent sessions looking up the same part and code.
            SqlCommand cmd = new SqlCommand(
                "SELECT sfc_prouting.PRoutingId FROM sfc_prouting with (UPDLOCK) where sfc_prouting.PRoutingId =" +
                " (select sfc_prouting.PRoutingId from sfc_prouting ,sfc_proutingpart " +
                "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                " and sfc_proutingpart.PartId = @PartId" +
                " AND @IdentCode = sfc_prouting.IdentCode)"
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar, 20));
            return cmd;
        }
        #endregion
        #region 得到有效或者瀹℃牳通过的工艺路线
        /// <summary>
        /// 根据状态得到工艺路线
        /// </summary>
        protected SqlCommand _newGetIdByIdentCodeStatus()
        {
            // Three status slots combined by IN: repeat a value to accept fewer statuses, because
            // a NULL slot never matches.
            SqlCommand cmd = new SqlCommand(
                "SELECT sfc_prouting.PRoutingId FROM sfc_prouting ,sfc_proutingpart " +
                "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                " and sfc_proutingpart.PartId = @PartId" +
                " AND sfc_prouting.IdentCode = @IdentCode" +
                " AND sfc_prouting.Status in (@Status1,@Status2,@Status3) "
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar, 20));
            cmd.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 10));
            return cmd;
        }
        #endregion
        #endregion
    }
}
