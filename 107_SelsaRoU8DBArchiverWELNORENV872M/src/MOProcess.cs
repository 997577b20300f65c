/*
 * Builds parameterized SQL Server commands that find production orders by filter or creation date,
 * read their rows from the mom_ and sfc_ tables, count them and delete them through stored
 * procedures, plus a small process class that runs load, delete and restore through MOrderDAC. Ids
 * flow top-down: filter queries yield MoId or MoDId values, per-MoDId commands fetch detail-level
 * tables, and MoRoutingId values from sfc_morouting drive the routing child tables. Every command
 * is returned with no connection, transaction or parameter values, so the caller must attach those
 * and fill every parameter before executing. MOPrcocess needs SetConnection called first, because
 * each of its methods passes the stored connection and transaction to a new MOrderDAC.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SelsaRo.U8.DBArchiver.DAC;
using SelsaRo.U8.DBArchiver.WELNOREN.MO;
using SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO;

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO
{
    /// <summary>
    /// Hands out SqlCommand objects only; it keeps no per-call state, so the per-thread instance is
    /// just a cache of an empty object.
    /// </summary>
    internal class CommandProvider
    {
        #region Select Commands
        //U80-单据号查询要求-生产订单连续性检查（现场）
        private const string m_SelectMoDIdByFilter = @"SELECT d.MoDId FROM mom_orderdetail d inner join mom_order h on d.MoId = h.MoId left outer join mom_morder  m1 on m1.MoDId = d.MoDId left outer join mom_remorder  m2 on m2.MoDId = d.MoDId where h.MoCode >= @StartCode and (h.MoCode <= @EndCode or @EndCode = '') and      d.SortSeq between @StartSeq and  @EndSeq and      d.Status in (@StatusNA,@StatusFM,@StatusOP,@StatusCL) and      ((d.MoClass in (@TypeNormal,@TypeAbnormal) and m1.MoDId = d.MoDId )  or (@TypeRemOrder = 3 and m2.MoDId = d.MoDId )) and       coalesce(m1.StartDate,m2.FUSD)  >= @SSDate and coalesce(m1.StartDate,m2.FUSD)  <= @ESDate and       coalesce(m1.DueDate,m2.LUCD) >= @SDDate and coalesce(m1.DueDate,m2.LUCD) <= @EDDate ";
        /// <summary>
        /// Same filter as the MoDId query, but DISTINCT on h.MoId collapses details of one order:
        /// three matching detail lines of one order give three rows above and one row here.
        /// </summary>
        private const string m_SelectMoIdByFilter = @"SELECT DISTINCT h.MoId FROM mom_orderdetail d inner join mom_order h on d.MoId = h.MoId left outer join mom_morder  m1 on m1.MoDId = d.MoDId left outer join mom_remorder  m2 on m2.MoDId = d.MoDId where h.MoCode >= @StartCode and (h.MoCode <= @EndCode or @EndCode = '') and      d.SortSeq between @StartSeq and  @EndSeq and      d.Status in (@StatusNA,@StatusFM,@StatusOP,@StatusCL) and      ((d.MoClass in (@TypeNormal,@TypeAbnormal) and m1.MoDId = d.MoDId )  or (@TypeRemOrder = 3 and m2.MoDId = d.MoDId )) and       coalesce(m1.StartDate,m2.FUSD)  >= @SSDate and coalesce(m1.StartDate,m2.FUSD)  <= @ESDate and       coalesce(m1.DueDate,m2.LUCD) >= @SDDate and coalesce(m1.DueDate,m2.LUCD) <= @EDDate ";
        #endregion
        /// <summary>
        /// SQL 语句的提供器(线程singleton)
        /// </summary>
        [ThreadStatic]
        private static CommandProvider m_singleton;

        private CommandProvider()
        {
        }

        /// <summary>
        /// 返回该Singleton对象
        /// </summary>
        public static CommandProvider Instance
        {
            get
            {
                // Runs once per thread: the first get on a thread sees null and creates that
                // thread's instance, later gets on the same thread return it.
                if (m_singleton == null)
                    m_singleton = new CommandProvider();
                return m_singleton;
            }
        }
        /// <summary>
        /// Adds the fifteen parameters shared by both filter queries with no values set; the caller
        /// must assign each one, since both SQL texts reference all of them. SqlClient binds by
        /// name, so the order here does not need to match the SQL text.
        /// </summary>
        static SqlCommand __AddFilterParameter(SqlCommand cmd)
        {
            cmd.Parameters.AddRange(new SqlParameter[]{
                new SqlParameter("@StatusNA",SqlDbType.Int,4),
                new SqlParameter("@StatusFM",SqlDbType.Int,4),
                new SqlParameter("@StatusOP",SqlDbType.Int,4),
                new SqlParameter("@StatusCL",SqlDbType.Int,4),
                new SqlParameter("@TypeNormal",SqlDbType.Int,4),
                new SqlParameter("@TypeAbnormal",SqlDbType.Int,4),
                new SqlParameter("@TypeRemOrder",SqlDbType.Int,4),
                new SqlParameter("@StartCode",SqlDbType.NVarChar,30),
                new SqlParameter("@EndCode",SqlDbType.NVarChar,30),
                new SqlParameter("@StartSeq",SqlDbType.Int,10),
                new SqlParameter("@EndSeq",SqlDbType.Int,10),
                new SqlParameter("@SSDate",SqlDbType.DateTime,10),
                new SqlParameter("@ESDate",SqlDbType.DateTime,10),
                new SqlParameter("@SDDate",SqlDbType.DateTime,10),
                new SqlParameter("@EDDate",SqlDbType.DateTime,10)
                                     });
            return cmd;
        }
        /// <summary>
        /// Pair this with MOM_MoIdsByFilter when detail-level ids are needed rather than
        /// order-level ids; both take the same parameter set.
        /// </summary>
        public SqlCommand MOM_MoDIdsByFilter()
        {
            SqlCommand cmd = new SqlCommand(m_SelectMoDIdByFilter);
            return CommandProvider.__AddFilterParameter(cmd);
        }

        public SqlCommand MOM_MoIdsByFilter()
        {
            SqlCommand cmd = new SqlCommand(m_SelectMoIdByFilter);
            return CommandProvider.__AddFilterParameter(cmd);
        }
        /// <summary>
        /// 查询订单ID相关的子订单ID
        /// </summary>
        public SqlCommand MOM_MoDIdsByMoId()
        {
            // ORDER BY MoDId gives the caller the detail ids of one order in ascending order.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT MoDId FROM mom_orderdetail WHERE MoId = @MoId ORDER BY MoDId");
            __AddMoIdParameter(cmd);
            return cmd;
        }

        /// <summary>
        /// 生产订单查询语句
        /// </summary>
        public SqlCommand MOM_MoIds()
        {
            // Both bounds are inclusive, so an order created exactly at @EndDate is returned.
            SqlCommand cmd = new SqlCommand("SELECT MoId FROM  mom_order WHERE CreateDate >= @StartDate AND CreateDate <= @EndDate");
            cmd.Parameters.Add(new SqlParameter("@StartDate", SqlDbType.DateTime, 8));
            cmd.Parameters.Add(new SqlParameter("@EndDate", SqlDbType.DateTime, 8));
            return cmd;
        }

        public SqlCommand MOM_Order_SelectByMoId()
        {
            // DISTINCT * removes fully identical rows; a single MoId normally yields the one order
            // header row.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM mom_order Where MoId = @MoId");
            return __AddMoIdParameter(cmd);
        }

        public SqlCommand MOM_OrderDetails_SelectByMoDId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM mom_orderdetail WHERE MoDId = @MoDId");
            return __AddMoDIdParameter(cmd);
        }


        public SqlCommand MOM_MOrder_SelectByMoDId()
        {
            // Like the other MoDId readers, the parameter carries the MoDId source column, so a
            // DataAdapter can fill it from a row's MoDId value.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM mom_morder where MoDId  = @MoDId");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand MOM_RemOrder_SelectByMoDId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM mom_remorder WHERE (MoDId = @MoDId)");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand MOM_MoAllocate_SelectByMoDId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM mom_moallocate where MoDId = @MoDId");
            return __AddMoDIdParameter(cmd);
        }

        public SqlCommand MOM_MOAllocateSub_SelectByMoDId()
        {
            // Reaches substitute allocation rows through their AllocateId in mom_moallocate, so
            // one MoDId returns the sub rows of all its allocations.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM mom_moallocatesub Where AllocateId in ( SELECT AllocateId FROM mom_moallocate where MoDId = @MoDId)");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand SFC_MoRoutingIds_SelectByMoDId()
        {
            // Returns only the routing ids; the caller feeds each one into the MoRoutingId-keyed
            // commands below.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT MoRoutingId FROM sfc_morouting WHERE MoDId = @MoDId");
            return __AddMoDIdParameter(cmd);
        }

        public SqlCommand SFC_MoRouting_SelectByMoRoutingId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_morouting WHERE MoRoutingId = @MoRoutingId");
            // This parameter has no source column, unlike the MoDId and MoId helpers, so its value
            // must be set by hand.
            return __AddMRoutingIdParameter(cmd);
        }
        public SqlCommand SFC_MoRoutingDetail_SelectByMoRoutingId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_moroutingdetail WHERE MoRoutingId = @MoRoutingId");
            return __AddMRoutingIdParameter(cmd);
        }
        public SqlCommand SFC_MoRoutingShift_SelectByMRoutingId()
        {
            // Goes through sfc_moroutingdetail, so one MoRoutingId returns shift rows for every
            // detail line of that routing; the Insp and Res readers below use the same pattern.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_moroutingshift WHERE MoRoutingDId In ( Select MoRoutingDId FROM sfc_moroutingdetail WHERE MoRoutingId = @MoRoutingId)");
            return __AddMRoutingIdParameter(cmd);
        }
        public SqlCommand SFC_MoRoutingInsp_SelectByMRoutingId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_moroutinginsp WHERE MoRoutingDId In ( Select MoRoutingDId FROM sfc_moroutingdetail WHERE MoRoutingId = @MoRoutingId)");
            return __AddMRoutingIdParameter(cmd);
        }
        public SqlCommand SFC_MoRoutingRes_SelectByMRoutingId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_moroutingres WHERE MoRoutingDId In ( Select MoRoutingDId FROM sfc_moroutingdetail WHERE MoRoutingId = @MoRoutingId)");
            return __AddMRoutingIdParameter(cmd);
        }

        public SqlCommand SFC_OpTransformIDs_SelectByMoDId()
        {
            // Returns only TransformId values, while the next command returns the full
            // sfc_optransform rows for the same MoDId.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT TransformId FROM sfc_optransform WHERE MoDId = @MoDId");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand SFC_OpTransform_SelectByMoDId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_optransform WHERE MoDId = @MoDId");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand SFC_WorkHrNoteIDs_SelectByMoDId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT WorkHrId FROM sfc_workhrnote WHERE MoDId = @MoDId");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand SFC_WorkHrNote_SelectByMoDId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_workhrnote WHERE MoDId = @MoDId ");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand SFC_WorkHrNoteSum_SelectByMoDId()
        {
            // Picks summary rows through their WorkHrId in sfc_workhrnote, one level below the
            // note table.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_workhrnotesum WHERE WorkHrId in (SELECT WorkHrId FROM sfc_workhrnote WHERE MoDId = @MoDId)");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand SFC_WorkHrNoteReason_SelectByMoDId()
        {
            // Two-level chain: note to summary by workhrid, then reasons by WorkHrSumId, all
            // anchored on one MoDId.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_workhrnotereason WHERE WorkHrSumId in (SELECT s.WorkHrSumId FROM sfc_workhrnotesum s,sfc_workhrnote w WHERE s.workhrid = w.workhrid  and w.modid = @MoDId )");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand SFC_WorkHrNoteDetail_SelectByMoDId()
        {
            // Three-level chain note, summary, reason, detail; a detail row is returned only if
            // every link up to a note with this MoDId exists.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM sfc_workhrnotedetail WHERE WorkHrReasonDId in (SELECT r.WorkHrReasonDId from sfc_workhrnotereason r,sfc_workhrnotesum s,sfc_workhrnote w WHERE r.WorkHrSumId = s.WorkHrSumId and s.workhrid = w.workhrid and w.modid = @MoDId)");
            return __AddMoDIdParameter(cmd);
        }
        public SqlCommand DeleteMOrderRelationDataByMoId()
        {
            // CommandType.StoredProcedure makes the text a procedure name, so the only input is
            // @v_MoId, which must be set before executing.
            SqlCommand cmd = new SqlCommand("Usp_FC_DelMomSfc_872");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter("@v_MoId", SqlDbType.Int, 4));
            return cmd;
        }
        public SqlCommand DeleteMOrderRelationDataByMoDId()
        {
            // Same as above but keyed by a single detail id through @v_MoDId.
            SqlCommand cmd = new SqlCommand("Usp_FC_DelMomSfcByMoDId_872");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter("@v_MoDId", SqlDbType.Int, 4));
            return cmd;
        }
        #region private methods
        static SqlCommand __AddMoDIdParameter(SqlCommand cmd)
        {
            // The fourth argument maps the parameter to the MoDId column, letting adapter-driven
            // commands read the value from each DataRow.
            cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4, "MoDId"));
            return cmd;
        }
        static SqlCommand __AddMoIdParameter(SqlCommand cmd)
        {
            cmd.Parameters.Add(new SqlParameter("@MoId", SqlDbType.Int, 4, "MoId"));
            return cmd;
        }
        static SqlCommand __AddMRoutingIdParameter(SqlCommand cmd)
        {
            cmd.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int, 4));
            return cmd;
        }
        SqlCommand __AddWorkHrNoteIdParameter(SqlCommand cmd)
        {
            cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4));
            return cmd;
        }
        #endregion
        /// <summary>
        /// Count(1) returns 0 when no header row has this MoId, so the caller can test the scalar
        /// for zero instead of handling an empty result.
        /// </summary>
        public SqlCommand IsExistMOrder()
        {
            SqlCommand cmd = new SqlCommand("SELECT Count(1) FROM mom_order WHERE MoId = @MoId");
            __AddMoIdParameter(cmd);
            return cmd;
        }
        #region 1.4.6
        /// <summary>
        /// 组装查询子订单的BOO信息
        /// </summary>
        public SqlCommand MOM_Boo_SelectByMoDId()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM mom_boo WHERE MoDId = @MoDId");
            __AddMoDIdParameter(cmd);
            return cmd;
        }
        /// <summary>
        /// 组装查询子订单转工的相关信息
        /// </summary>
        public SqlCommand MOM_Reform_SelectByMoDId()
        {
            // One @MoDId parameter serves both predicates, so rows where the detail is either the
            // referencing or the originating side are returned.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM mom_reform WHERE RefMoDId = @MoDId OR OrgMoDId = @MoDId");
            __AddMoDIdParameter(cmd);
            return cmd;
        }
        /// <summary>
        /// 组装查询子订单转工的相关信息
        /// </summary>
        public SqlCommand MOM_ReformDetail_SelectByMoDId()
        {
            // Reaches reform details through the same two-sided match on mom_reform, so they line
            // up with the rows of MOM_Reform_SelectByMoDId.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT * FROM mom_reformdetail WHERE ReformId in ( SELECT DISTINCT ReformId FROM mom_reform WHERE RefMoDId = @MoDId OR OrgMoDId = @MoDId)");
            __AddMoDIdParameter(cmd);
            return cmd;
        }
        #endregion
    }
    internal class MOPrcocess
    {
        /// <summary>
        /// Public fields hold the connection and transaction shared by every MOrderDAC this class
        /// creates; they stay null until SetConnection runs.
        /// </summary>
        public SqlConnection m_conn;
        public SqlTransaction m_tran;
        /// <summary>
        /// 设置连接和事务
        /// </summary>
        /// <param name="conn">连接</param>
        /// <param name="tran">事务</param>
        public void SetConnection(SqlConnection conn, SqlTransaction tran)
        {
            m_conn = conn;
            m_tran = tran;
        }
        /// <summary>
        /// 根据条件取MO数据
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <exception cref="T:DBArchiver.DBAException">出错时或transaction无效</exception>
        public DataSet LoadData(SelsaRo.U8.DBArchiver.WELNOREN.MO.MOCondition condition)
        {
            // A new MOrderDAC per call means no state carries between calls except the shared
            // connection and transaction.
            MOrderDAC Archiver = new MOrderDAC(m_conn, m_tran);
            return Archiver.Load(condition);
        }
        public void DeleteData(SelsaRo.U8.DBArchiver.WELNOREN.MO.MOCondition condition)
        {
            // Deletes by filter condition, unlike the overload below that deletes the rows held in
            // a typed DataSet.
            MOrderDAC Archiver = new MOrderDAC(m_conn, m_tran);
            Archiver.Delete(condition);
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="ds">待删除的数据</param>
        /// <exception cref="T:DBArchiver.DBAException">出错时或transaction无效</exception>
        /// <exception cref="T:DBArchiver.WELNOREN.MO.MOException">ds参数不正确时</exception>
        public void DeleteData(DO.MOrderDs ds)
        {
            // Uses the same connection and transaction as LoadData, so a load followed by this
            // delete runs inside one transaction when both share m_tran.
            MOrderDAC Archiver = new MOrderDAC(m_conn, m_tran);
            Archiver.Delete(ds);
        }
        /// <summary>
        /// 根据提供的DataSet恢复数据到U8的数据库中 
        /// </summary>
        /// <param name="ds">待恢复的数据</param>
        public void RestoreData(DataSet ds)
        {
            // dsClone refers to the same DataSet object as ds; no copy is made on this line.
            DataSet dsClone = ds;
            // Passes the nineteen mom_ and sfc_ table names to CopyAsNewState and casts the result
            // to DO.MOrderDs, so a result of any other type raises InvalidCastException before
            // anything is written.
            DO.MOrderDs tempDO = (DO.MOrderDs)DataObjectReBuilder.CopyAsNewState(dsClone, new String[]{
                                                                                     "mom_order",
                                                                                     "mom_orderdetail",                    
                                                                                     "mom_remorder",                      
                                                                                     "mom_morder",                         
                                                                                     "mom_moallocate",                  
                                                                                     "mom_moallocatesub",                
                                                                                     "mom_boo",                    
                                                                                     "mom_reform",                  
                                                                                     "mom_reformdetail",            
                                                                                     "sfc_morouting",              
                                                                                     "sfc_moroutingdetail",          
                                                                                     "sfc_moroutinginsp",             
                                                                                     "sfc_moroutingres",            
                                                                                     "sfc_moroutingshift",         
                                                                                     "sfc_optransform",               
                                                                                     "sfc_workhrnote",               
                                                                                     "sfc_workhrnotesum",           
                                                                                     "sfc_workhrnotereason",       
                                                                                     "sfc_workhrnotedetail"          
            });
            // The rebuilt typed DataSet is handed to Add on the shared connection and transaction,
            // so the restore commits or rolls back with whatever else runs in m_tran.
            MOrderDAC Archiver = new MOrderDAC(m_conn, m_tran);
            Archiver.Add(tempDO);
        }
    }
}
