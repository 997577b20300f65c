/*
 * Builds SQL Server commands that find process routings for a production part by joining
 * sfc_prouting to sfc_proutingpart on PRoutingId, then filtering by version number, effective date
 * or status. Each protected factory returns a new SqlCommand that holds only the text and typed
 * parameters without values, so the caller sets the values, connection and any transaction before
 * executing it. The _Lock variants take update locks for use inside a transaction. The count and
 * max-version queries serve checks made before a new standard routing is created.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
    /// <summary>
    /// 标准工艺路线 相关操作数据库命令集
    /// </summary>
    public class SQLCStdPRouting : SqlCmdCollection
    {
        public SQLCStdPRouting()
        {
        }

        protected SqlCommand _newGetIdByDate()
        {
            SqlCommand cmd = new SqlCommand(
                " select sfc_prouting.PRoutingId " +
                " FROM sfc_prouting ,sfc_proutingpart " +
                " WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId and sfc_prouting.status = 3 and " +
                "  sfc_proutingpart.PartId = @PartId" +
                " AND @VersionDate >= sfc_prouting.VersionEffDate and  @VersionDate <= sfc_prouting.VersionEndDate " +
                " order by sfc_prouting.VersionEffDate desc "
            );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@VersionDate", SqlDbType.DateTime));
            return cmd;
        }

        protected SqlCommand _newGetIdByEffDate()
        {
            SqlCommand cmd = new SqlCommand(
                "select sfc_prouting.PRoutingId from sfc_prouting ,sfc_proutingpart " +
                "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                " and sfc_proutingpart.PartId = @PartId" +
                " AND @VersionDate = sfc_prouting.VersionEffDate"
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@VersionDate", SqlDbType.DateTime));
            return cmd;
        }

        /// <summary>
        /// No RountingType filter is applied, so a routing of any type linked to the part with this
        /// version number can match.
        /// </summary>
        protected SqlCommand _newGetIdByVersion()
        {
            SqlCommand cmd = new SqlCommand(
                "select sfc_prouting.PRoutingId from sfc_prouting ,sfc_proutingpart " +
                "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                " and sfc_proutingpart.PartId = @PartId" +
                " AND sfc_prouting.Version = @Version"
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// 用于检查生产部件中是否已经存在标准工艺路线
        /// </summary>
        protected SqlCommand _newGetStdProutingCntByPartId()
        {
            // Counts the type-1 routings linked to the part, whatever their status; the result is
            // always one row, with cnt 0 when none exist.
            SqlCommand cmd = new SqlCommand(
                    "SELECT Count(sfc_proutingpart.PartId ) as cnt FROM sfc_prouting ,sfc_proutingpart " +
                    "WHERE sfc_proutingpart.PartId = @PartId and " +
                    "sfc_prouting.RountingType = 1 and sfc_proutingpart.PRoutingId = sfc_prouting.PRoutingId"
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// 用于检查生产部件中是否已经存在标准工艺路线(作废单据实体排除)
        /// </summary>
        protected SqlCommand _newGetStdProutingCntByPartIdForDisuse()
        {
            SqlCommand cmd = new SqlCommand(
                "SELECT Count(sfc_proutingpart.PartId ) as cnt FROM sfc_prouting ,sfc_proutingpart " +
                "WHERE sfc_proutingpart.PartId = @PartId and " +
                "sfc_prouting.RountingType = 1 and sfc_proutingpart.PRoutingId = sfc_prouting.PRoutingId and sfc_prouting.status != 4 "//检查存在的工艺路线，要排除作废的
            );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// MAX over no matching rows still yields one row, but its Version is NULL, so the caller
        /// reads DBNull rather than 0 for a part with no type-1 routing; versions 1 and 3 give 3.
        /// </summary>
        protected SqlCommand _newGetNextVersion()
        {
            SqlCommand cmd = new SqlCommand(
                    "SELECT max(a.Version) as Version " +
                    "FROM sfc_prouting a ,sfc_proutingpart b WHERE a.PRoutingId = b.PRoutingId and a.RountingType = 1 " +
                    "and b.PartId = @PartId"
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            return cmd;
        }

        #region 多线程处理--前台明细表新增加记录，同时工艺路线制单，并添加工艺路线明细，会出现问题。
        #region 筛选工艺路线加锁
        /// <summary>
        /// UPDLOCK holds an update lock on the found sfc_prouting row until the enclosing
        /// transaction ends, which serializes sessions that look up the same part and version
        /// inside transactions; without a transaction the lock ends with the statement. The inner
        /// select is compared with =, so more than one matching PRoutingId makes SQL Server raise
        /// an error, while no match gives an empty result.
        /// </summary>
        protected SqlCommand _newGetIdByVersion_Lock()
        {
            SqlCommand cmd = new SqlCommand(
                "select sfc_prouting.PRoutingId from sfc_prouting with (UPDLOCK) where sfc_prouting.PRoutingId =" +
                " (select sfc_prouting.PRoutingId from sfc_prouting ,sfc_proutingpart " +
                "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                " and sfc_proutingpart.PartId = @PartId" +
                " AND sfc_prouting.Version = @Version)"
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// Same locking pattern as _newGetIdByVersion_Lock, keyed on an exact effective date
        /// instead of a version number.
        /// </summary>
        protected SqlCommand _newGetIdByEffDate_Lock()
        {
            SqlCommand cmd = new SqlCommand(
                "SELECT sfc_prouting.PRoutingId FROM sfc_prouting with (UPDLOCK) where sfc_prouting.PRoutingId =" +
                " (select sfc_prouting.PRoutingId from sfc_prouting ,sfc_proutingpart " +
                "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                " and sfc_proutingpart.PartId = @PartId" +
                " AND @VersionDate = sfc_prouting.VersionEffDate)"
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@VersionDate", SqlDbType.DateTime));
            return cmd;
        }
        #endregion

        #region 得到有效或者瀹℃牳通过的工艺路线
        //根据状态得到工艺路线
        protected SqlCommand _newGetIdByVersionStatus()
        {
            // Status is tested against three separate parameters; to accept fewer statuses, repeat
            // a value, since a slot left NULL never matches under IN.
            SqlCommand cmd = new SqlCommand(
                "select sfc_prouting.PRoutingId from sfc_prouting ,sfc_proutingpart " +
                "WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId " +
                " and sfc_proutingpart.PartId = @PartId" +
                " AND sfc_prouting.Version = @Version " +
                " AND sfc_prouting.Status in (@Status1,@Status2,@Status3) "
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 10));
            return cmd;
        }
        protected SqlCommand _newGetIdByDateStatus()
        {
            // Runs two statements in one batch. The first stores in #tmp_stdprouting the latest
            // effective date not after @VersionDate among the part's type-1 rows in v_prouting_all
            // that have one of the three statuses. The second returns the part's sfc_prouting ids
            // with exactly that VersionEffDate. SELECT INTO yields no result set, so a reader sees
            // only the id rows. The type and status filters are not repeated in the second
            // statement. With effective dates D1 < D2 and @VersionDate between them, D1 is chosen.
            SqlCommand cmd = new SqlCommand(
                "select PartId,VersionEffDate=max(VersionEffDate) into #tmp_stdprouting from v_prouting_all " +
                " where RountingType = 1 and PartId = @PartId and VersionEffDate <= @VersionDate " +
                " and Status in (@Status1,@Status2,@Status3) group by PartId " +
                " select sfc_prouting.PRoutingId " +
                " FROM sfc_prouting ,sfc_proutingpart,#tmp_stdprouting " +
                " WHERE sfc_prouting.PRoutingId = sfc_proutingpart.PRoutingId and " +
                " sfc_proutingpart.PartId = #tmp_stdprouting.PartId AND " +
                " sfc_prouting.VersionEffDate =#tmp_stdprouting.VersionEffDate "
                );
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@VersionDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 10));
            return cmd;
        }
        #endregion

        #endregion
    }
}
