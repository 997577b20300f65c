/*
 * Builds the parameterized SQL Server commands that the manufacturing-order archiver uses to find,
 * read, count and delete order data. Two filter queries share one WHERE clause and one parameter
 * set. One returns detail ids and the other returns distinct header ids. The other queries read
 * one table's rows for a single MoDId, MoId or MoRoutingId, and some reach child tables through IN
 * subqueries. Every command is returned without a connection or parameter values, so the caller
 * must attach its connection and transaction and fill each value before executing. Instances come
 * from a per-thread singleton, and apart from that instance field the class keeps only constant
 * query text.
 */
using System;
using System.Data.SqlClient;

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO
{
    /// <summary>
    /// 提供SQL命令/参数
    /// </summary>
    internal class CommandProvider
    {
        #region 根据条件查询符合MODId的SQL命令

        /// <summary>
        /// 根据条件查询符合MODId的SQL命令
        /// </summary>
        private const string m_SelectMoDIdByFilter = "SELECT d.MoDId "
                                             + "FROM mom_orderdetail d inner join mom_order h on d.MoId = h.MoId " +
                                             "left outer join mom_morder  m1 on m1.MoDId = d.MoDId " +
                                             "left outer join mom_remorder  m2 on m2.MoDId = d.MoDId " +
                                             "where h.MoCode >= @StartCode and (h.MoCode <= @EndCode or @EndCode = '') and " +
                                             "     d.SortSeq between @StartSeq and  @EndSeq and " +
                                             "     d.Status in (@StatusNA,@StatusFM,@StatusOP,@StatusCL) and " +
                                             "     ((d.MoClass in (@TypeNormal,@TypeAbnormal) and m1.MoDId = d.MoDId ) " +
                                             " or (@TypeRemOrder = 3 and m2.MoDId = d.MoDId ))" +
                                             " and  " +
                                             "      coalesce(m1.StartDate,m2.FUSD) " +
                                             " >= @SSDate and coalesce(m1.StartDate,m2.FUSD) " +
                                             " <= @ESDate and  " +
                                             "      coalesce(m1.DueDate,m2.LUCD) " +
                                             ">= @SDDate and coalesce(m1.DueDate,m2.LUCD) <= @EDDate ";
        #endregion

        #region 根据条件查询符合MoId的SQL命令

        /// <summary>
        /// 根据条件查询符合MoId的SQL命令
        /// </summary>
        private const string m_SelectMoIdByFilter = "SELECT DISTINCT h.MoId "
                                             + "FROM mom_orderdetail d inner join mom_order h on d.MoId = h.MoId " +
                                             "left outer join mom_morder  m1 on m1.MoDId = d.MoDId " +
                                             "left outer join mom_remorder  m2 on m2.MoDId = d.MoDId " +
                                             "where h.MoCode >= @StartCode and (h.MoCode <= @EndCode or @EndCode = '') and " +
                                             "     d.SortSeq between @StartSeq and  @EndSeq and " +
                                             "     d.Status in (@StatusNA,@StatusFM,@StatusOP,@StatusCL) and " +
                                             "     ((d.MoClass in (@TypeNormal,@TypeAbnormal) and m1.MoDId = d.MoDId ) " +
                                             " or (@TypeRemOrder = 3 and m2.MoDId = d.MoDId ))" +
                                             " and  " +
                                             "      coalesce(m1.StartDate,m2.FUSD) " +
                                             " >= @SSDate and coalesce(m1.StartDate,m2.FUSD) " +
                                             " <= @ESDate and  " +
                                             "      coalesce(m1.DueDate,m2.LUCD) " +
                                             ">= @SDDate and coalesce(m1.DueDate,m2.LUCD) <= @EDDate ";
        #endregion

        #region 单件

        /// <summary>
        /// The m_singleton.
        /// </summary>
		[ThreadStatic]
        private static CommandProvider m_singleton = null;

        /// <summary>
        /// 单件
        /// </summary>
        private CommandProvider()
        {
        }

        /// <summary>
        /// 单件
        /// </summary>
        public static CommandProvider Instance
        {
            // Creates the instance lazily on first read. Because the backing field is marked
            // ThreadStatic, each thread that reads this property gets and keeps its own instance
            // rather than sharing one.
            get
            {
                if (m_singleton == null)
                    m_singleton = new CommandProvider();
                return m_singleton;
            }
        }

        #endregion

        #region 添加过滤参数
        /// <summary>
        /// Declares the fifteen parameters named in the two filter queries, with types but no
        /// values. The caller must assign every one before execution, because a text command fails
        /// when a declared parameter it uses has no value.
        /// </summary>
        private SqlCommand AddFilterParameter(SqlCommand cmd)
        {
            #region
            // Order inside AddRange does not matter, because SQL Server binds the parameters of a
            // text command by name. For the Int and DateTime types the size argument does not
            // limit the value.
            SqlParameterCollection _Params = cmd.Parameters;
            _Params.AddRange(
            new SqlParameter[]
         {
            new SqlParameter("@StatusNA",System.Data.SqlDbType.Int , 4),
            new SqlParameter("@StatusFM",System.Data.SqlDbType.Int , 4),
            new SqlParameter("@StatusOP",System.Data.SqlDbType.Int , 4),
            new SqlParameter("@StatusCL",System.Data.SqlDbType.Int , 4),
            new SqlParameter("@TypeNormal",System.Data.SqlDbType.Int , 4),
            new SqlParameter("@TypeAbnormal",System.Data.SqlDbType.Int , 4),
            new SqlParameter("@TypeRemOrder",System.Data.SqlDbType.Int , 4),
            new SqlParameter("@StartCode",System.Data.SqlDbType.NVarChar,30),
            new SqlParameter("@EndCode",System.Data.SqlDbType.NVarChar,30),
            new SqlParameter("@StartSeq",System.Data.SqlDbType.Int , 10),
            new SqlParameter("@EndSeq",System.Data.SqlDbType.Int , 10),
            new SqlParameter("@SSDate",System.Data.SqlDbType.DateTime , 10),
            new SqlParameter("@ESDate",System.Data.SqlDbType.DateTime , 10),
            new SqlParameter("@SDDate",System.Data.SqlDbType.DateTime , 10),
            new SqlParameter("@EDDate",System.Data.SqlDbType.DateTime , 10)
         });
            #endregion
            // Returns the same command it was given, so callers can chain the call.
            return cmd;
        }

        #endregion

        #region SELECT

        /// <summary>
        /// 根据过滤条件获取符合的MoDId集合SQL命令
        /// </summary>
        public SqlCommand MOM_MoDIdsByFilter()
        {
            // A detail row qualifies only when all of these hold. Its header's MoCode is at least
            // @StartCode and at most @EndCode, with an @EndCode of '' dropping the upper bound.
            // SortSeq lies inclusively between @StartSeq and @EndSeq; for example, 10 and 20 keep
            // 10 and 20 and drop 21. Status equals one of the four status values. It has either a
            // MoClass matching @TypeNormal or @TypeAbnormal plus a mom_morder row, or, when
            // @TypeRemOrder is 3, a mom_remorder row.
            SqlCommand _cmd = new SqlCommand(m_SelectMoDIdByFilter);
            // Start and due dates come from mom_morder.StartDate and DueDate, falling back to
            // mom_remorder.FUSD and LUCD through coalesce, and both must fall inclusively inside
            // their ranges. If both sources are null, the comparison is not true and the row is
            // dropped.
            return AddFilterParameter(_cmd);
        }

        /// <summary>
        /// 根据过滤条件获取符合的MoId集合SQL命令
        /// </summary>
        public SqlCommand MOM_MoIdsByFilter()
        {
            // Uses the same joins and WHERE clause as the MoDId query but returns each header id
            // once through DISTINCT, so an order with three matching details yields one MoId. The
            // two constants must be edited together for both lists to describe the same selection.
            SqlCommand _cmd = new SqlCommand(m_SelectMoIdByFilter);
            return AddFilterParameter(_cmd);
        }

        /// <summary>
        /// 根据MoId获取符合的MoDId集合SQL命令
        /// </summary>
        public SqlCommand MOM_MoDIdsByMoId()
        {
            // Returns every detail id of one order in ascending order, without applying any of the
            // filter conditions.
            string _SQL = "SELECT DISTINCT MoDId " +
            "FROM mom_orderdetail WHERE " +
            "MoId = @MoId ORDER BY MoDId";

            SqlCommand _Command = new SqlCommand(_SQL);
            // Binds @MoId with MoId as its source column; the value must still be set before the
            // command runs.
            AddMoIdParameter(_Command);
            return _Command;
        }


        /// <summary>
        /// 根据期初时间,期末时间查询符合的MoId集合
        /// </summary>
        public SqlCommand MOM_MoIds()
        {
            // Selects orders whose CreateDate lies inclusively between @StartDate and @EndDate.
            // Unlike the filter queries, it looks only at mom_order and ignores details, status
            // and class.
            string _SQL = @"SELECT MoId FROM  mom_order " +
                "WHERE CreateDate >= @StartDate AND CreateDate <= @EndDate";


            SqlCommand _Command = new SqlCommand(_SQL);
            // Both DateTime parameters start without values and must be filled by the caller; the
            // size argument has no effect for this type.
            _Command.Parameters.Add(new SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8));
            _Command.Parameters.Add(new SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8));
            return _Command;
        }

        /// <summary>
        /// MOM_ORDER获取所有信息SQL命令
        /// </summary>
        public SqlCommand MOM_Order_SelectByMoId()
        {
            #region SQL
            // Reads one header row of mom_order for @MoId, including its sixteen Define columns
            // and VTid.
            string _SQL = @"SELECT MoId, MoCode, CreateDate, CreateUser, ModifyDate, ModifyUser, UpdCount, Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16, VTid FROM mom_order " +
                "Where MoId = @MoId";
            #endregion

            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// MOM_OrderDetail表获取所有数据
        /// </summary>
        public SqlCommand MOM_OrderDetails_SelectByMoDId()
        {

            #region SQL
            // Reads the detail row for @MoDId; DISTINCT collapses identical result rows into one.
            string _SQL = "SELECT DISTINCT MoDId, MoId, SortSeq, MoClass, " +
                "MoTypeId, Qty, MrpQty, AuxUnitCode, AuxQty, ChangeRate, MoLotCode, WhCode, MDeptCode, SoType, SoDId, SoCode, " +
                "SoSeq, DeclaredQty, QualifiedInQty, Status, OrgStatus, BomId, RoutingId, CustBomId, DemandId, PlanCode, PartId, InvCode, " +
                "Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10, SfcFlag, CrpFlag, QcFlag, RelsDate, RelsUser, CloseDate, " +
                "OrgClsDate, Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, " +
                "Define34, Define35, Define36, Define37, LeadTime, OpScheduleType, OrdFlag, WIPType, SupplyWhCode, ReasonCode " +
                "FROM mom_orderdetail WHERE " +
                "MoDId = @MoDId";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// MOM_MOrder表获取所有信息SQL命令
        /// </summary>
        public SqlCommand MOM_MOrder_SelectByMoDId()
        {
            #region SQL
            // Supplies the StartDate and DueDate that the filter queries prefer over the
            // mom_remorder dates.
            string _SQL = @"SELECT DISTINCT MoDId, StartDate, DueDate FROM mom_morder where MoDId  = @MoDId";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// MOM_RemOrder表获取所有信息SQL命令
        /// </summary>
        public SqlCommand MOM_RemOrder_SelectByMoDId()
        {

            #region SQL
            // Returns the FUSD and LUCD columns that the filter queries fall back to when a detail
            // has no mom_morder dates.
            string _SQL = "SELECT DISTINCT WcId, OrgDays, LUCD, LUSD, FUCD, FUSD, Days, AuxDailyQty, DailyQty, PartProLineDId, " +
                "PartProLineId, MoDId FROM mom_remorder WHERE (MoDId = @MoDId)";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// MOM_MoRmk表获取所有数据
        /// </summary>
        public SqlCommand MOM_MoRmk_SelectByMoDId()
        {
            #region SQL
            // Reads the remark rows attached to one detail.
            string _SQL = @"SELECT DISTINCT RemarkId, MoDId, SortSeq, Remark FROM mom_mormk where MoDId = @MoDId";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// MOM_MoAllocate表获取所有数据
        /// </summary>
        public SqlCommand MOM_MoAllocate_SelectByMoDId()
        {
            #region SQL
            // Reads the material allocation rows of one detail. Their AllocateId values are what
            // the substitute query below looks up.
            string _SQL = "SELECT DISTINCT AllocateId, MoDId, SortSeq, OpSeq, ComponentId, FVFlag, BaseQtyN, BaseQtyD, " +
                "ParentScrap, CompScrap, Qty, IssQty, DeclaredQty, StartDemDate, EndDemDate, WhCode, LotNo, WIPType, ByproductFlag, " +
                "QcFlag, Offset, InvCode, Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10, OpComponentId, " +
                "Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, " +
                "Define34, Define35, Define36, Define37, AuxUnitCode, ChangeRate, AuxBaseQtyN, AuxQty " +
                "FROM mom_moallocate where MoDId = @MoDId";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// MOM_MOAllocateSub表获取所有数据
        /// </summary>
        public SqlCommand MOM_MOAllocateSub_SelectByMoDId()
        {
            #region Sql
            // Finds substitute rows through their allocation. The subquery collects the AllocateId
            // values of the detail's mom_moallocate rows, so only @MoDId is bound even though the
            // outer filter is on AllocateId.
            string _SQL = @"SELECT DISTINCT MoallocateSubId, AllocateId, Sequence, PartId, Factor, EffBegDate, EffEndDate, ReplaceFlag FROM mom_moallocatesub Where AllocateId in ( SELECT AllocateId FROM mom_moallocate where MoDId = @MoDId)";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// 根据MODId获取MoRoutingId集合
        /// </summary>
        public SqlCommand SFC_MoRoutingIds_SelectByMoDId()
        {
            // Lists the routing ids of one detail. Each id can then be bound as @MoRoutingId in
            // the routing queries that follow.
            string _SQL = @"SELECT DISTINCT MoRoutingId FROM sfc_morouting WHERE MoDId = @MoDId";
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// 根据MoRoutingId获取SFC_MoRouting表数据
        /// </summary>
        public SqlCommand SFC_MoRouting_SelectByMoRoutingId()
        {
            #region sql
            // Reads one routing header row; unlike most of these queries it uses no DISTINCT.
            string _SQL = @"SELECT MoRoutingId, MoId, MoDId, CreateDate, CreateUser, ModifyDate, ModifyUser, UpdCount, Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16, VTid, Qty FROM sfc_morouting WHERE MoRoutingId = @MoRoutingId";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMRoutingIdParameter(_Command);
            return _Command;
        }
        /// <summary>
        /// 根据MoRoutingId获取SFC_MoRoutingDetail表数据
        /// </summary>
        public SqlCommand SFC_MoRoutingDetail_SelectByMoRoutingId()
        {
            #region Sql
            // Reads all step rows of one routing. Their MoRoutingDId values are what the shift,
            // inspection and resource queries reach through subqueries.
            string _SQL = @"SELECT MoRoutingDId, MoRoutingId, OpSeq, OperationId, Description, WcId, StartDate, DueDate, SubFlag, SVendorCode, LtRate, Remark, BalQualifiedQty, BalRefusedQty, BalScrapQty, BalDeclareQty, BalMachiningQty, LastFlag, QualifiedQty, RefusedQty, ScrapQty, MoRoutingInspId, Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37, ReportFlag, BFFlag, FeeFlag, PlanSubFlag, DeliveryDays, AuxUnitCode, ChangeRate FROM sfc_moroutingdetail WHERE MoRoutingId = @MoRoutingId";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMRoutingIdParameter(_Command);
            return _Command;
        }
        /// <summary>
        /// 根据MoRoutingId获取SFC_MoRoutingShift表数据
        /// </summary>
        public SqlCommand SFC_MoRoutingShift_SelectByMRoutingId()
        {
            #region Sql
            // Goes one level below the routing steps: a shift row is kept when its MoRoutingDId
            // belongs to a step of @MoRoutingId.
            string _SQL = "SELECT DISTINCT MoRoutingShiftId, MoRoutingDId, SortSeq,  " +
              "WorkShiftId, Qty, CompletedQty, EmployCode, EQId, Remark, AuxQty " +
              "FROM sfc_moroutingshift WHERE MoRoutingDId In ( " +
              "Select MoRoutingDId FROM sfc_moroutingdetail WHERE MoRoutingId = " +
              "@MoRoutingId)";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMRoutingIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// 根据MoRoutingId获取SFC_MoRoutingInsp表数据
        /// </summary>
        public SqlCommand SFC_MoRoutingInsp_SelectByMRoutingId()
        {
            #region SqL
            // Inspection rows are reached the same way, through the MoRoutingDId values of the
            // routing's steps.
            string _SQL = "SELECT DISTINCT MoRoutingInspId, QtMethod, DtMethod, DtRate, DtNum, " +
                "DtStyle, DtUnit, QcProjectId, QtLevel, AqlVal, MoRoutingDId, VTid, CruleCode, ItestRule, OpTransType " +
                "FROM sfc_moroutinginsp WHERE MoRoutingDId In ( " +
                "Select MoRoutingDId FROM sfc_moroutingdetail WHERE MoRoutingId = " +
                "@MoRoutingId)";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMRoutingIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// 根据MoRoutingId获取SFC_MoRoutingRes表数据
        /// </summary>
        public SqlCommand SFC_MoRoutingRes_SelectByMRoutingId()
        {
            #region Sql
            // Resource rows are also reached through the routing's step ids, so a routing with no
            // steps returns no rows.
            string _SQL = "SELECT DISTINCT MoRoutingResId, MoRoutingDId, ResSeq, ResId, BaseType, WorkHour, PlanFlag, ResActivity, VTid, ResQty, EffRate, FeeType " +
                "FROM sfc_moroutingres WHERE MoRoutingDId In ( " +
                "Select MoRoutingDId FROM sfc_moroutingdetail WHERE MoRoutingId = " +
                "@MoRoutingId)";
            #endregion
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMRoutingIdParameter(_Command);
            return _Command;
        }

        /// <summary>
        /// SFC_OpTransform SELECT TransformId BY MoDId
        /// </summary>
        public SqlCommand SFC_OpTransformIDs_SelectByMoDId()
        {
            #region
            // Lists the transform ids of one detail, without their other columns.
            string _SQL = "SELECT TransformId FROM sfc_optransform WHERE MoDId = @MoDId";
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
            #endregion
        }

        /// <summary>
        /// SFC_OpTransform SELECT * BY MoDId
        /// </summary>
        public SqlCommand SFC_OpTransform_SelectByMoDId()
        {
            #region
           // The verbatim string keeps its line breaks and indentation in the SQL text, which SQL
           // Server treats as ordinary whitespace.
           string _SQL = @"SELECT TransformId, DocCode, DocDate, MoId, MoDId, MoRoutingId, MoRoutingDId, TransformType, OpStatus, TransOutQty, InMoRoutingDId, 
            QualifiedQty, ScrapQty, RefusedQty, DeclareQty, MachiningQty, DeclaredQty, Remark, CreateDate, CreateUser, ModifyDate, 
            ModifyUser, UpdCount, Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, 
            Define12, Define13, Define14, Define15, Define16, QcFlag, OutQcFlag, VTid, InAuxUnitCode, InChangeRate, 
            ReasonCode, QualifiedReasonCode, RefusedReasonCode, ScrapReasonCode, QcType, CheckId, WorkHrId, Status, BFedFlag 
            FROM sfc_optransform WHERE MoDId = @MoDId";
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
            #endregion
        }

        /// <summary>
        /// 派工 SELECT WorkHrId BY MoDId
        /// </summary>
        public SqlCommand SFC_WorkHrNoteIDs_SelectByMoDId()
        {
            #region
            // Lists the work-hour note ids recorded against one detail.
            string _SQL = "SELECT WorkHrId FROM sfc_workhrnote WHERE MoDId = @MoDId";
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
            #endregion
        }

        /// <summary>
        /// 派工 SELECT * BY MoDId
        /// </summary>
        public SqlCommand SFC_WorkHrNote_SelectByMoDId()
        {
            #region
            // Reads the full work-hour note rows of one detail, the top of the note, summary,
            // reason and detail chain below.
            string _SQL = "SELECT DISTINCT WorkHrId, DocCode, DocDate, " +
            "MoId, MoDId, MoRoutingId, CreateDate, CreateUser, ModifyDate, " +
            "ModifyUser, UpdCount, Define1, Define2, Define3, Define4, Define5, " +
            "Define6, Define7, Define8, Define9, Define10, Define11, Define12, " +
            "Define13, Define14, Define15, Define16, VTid ,ReasonCode " +
            "FROM sfc_workhrnote WHERE MoDId = @MoDId ";
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
            #endregion
        }
        
        /// <summary>
        /// Goes one level below sfc_workhrnote: a summary row is kept when its WorkHrId is one of
        /// the detail's note ids.
        /// </summary>
        public SqlCommand SFC_WorkHrNoteSum_SelectByMoDId()
        {
            #region SFC_WorkHrNoteSum_SelectByMoDId
            string _SQL = "SELECT DISTINCT WorkHrSumId, WorkHrId,  " +
                "SortSeq, MoRoutingDId, QualifiedQty, RefusedQty, ScrapQty, WorkHr,  " +
                "Define22, Define23, Define24, Define25, Define26, Define27, " +
                "Define28, Define29, Define30, Define31, Define32, Define33, Define34, " +
                "Define35, Define36, Define37, AuxUnitCode, ChangeRate, PerWorkHr, Remark " +
                " FROM sfc_workhrnotesum WHERE WorkHrId in " +
                "(SELECT WorkHrId FROM sfc_workhrnote WHERE MoDId = @MoDId)";
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
            #endregion
        }

        public SqlCommand SFC_WorkHrNoteReason_SelectByMoDId()
        {
            #region SFC_WorkHrNoteReason_SelectByMoDId
            string _SQL = "SELECT DISTINCT WorkHrReasonDId, WorkHrSumId,  " +
                "SortSeq, QualifiedQty, RefusedQty, ScrapQty, WorkHr, ReasonCode,  " +
                "Define22, Define23, Define24, Define25, Define26, Define27, " +
                "Define28, Define29, Define30, Define31, Define32, Define33, Define34, " +
                "Define35, Define36, Define37 " +
                " FROM sfc_workhrnotereason WHERE WorkHrSumId in " +
                "(SELECT s.WorkHrSumId FROM sfc_workhrnotesum s,sfc_workhrnote w" +
                " WHERE s.workhrid = w.workhrid " +
                " and w.modid = @MoDId )";
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
            #endregion
        }

        public SqlCommand SFC_WorkHrNoteDetail_SelectByMoDId()
        {
            #region
            string _SQL = "SELECT DISTINCT WorkHrDId, SortSeq, WorkShiftId, EmployCode, EQId,  " +
                "QualifiedQty, RefusedQty, ScrapQty, WorkHr, Define22, Define23, Define24,  " +
                "Define25, Define26, Define27, Define28, Define29, Define30, Define31,  " +
                "Define32, Define33, Define34, Define35, Define36, Define37, MoRoutingShiftId,  " +
                "ReasonCode, QualifiedReasonCode, RefusedReasonCode, ScrapReasonCode, WorkHrReasonDId " +
                " FROM sfc_workhrnotedetail WHERE WorkHrReasonDId in " +
                "(SELECT r.WorkHrReasonDId from sfc_workhrnotereason r,sfc_workhrnotesum s,sfc_workhrnote w" +
                " WHERE r.WorkHrSumId = s.WorkHrSumId and s.workhrid = w.workhrid " +
                " and w.modid = @MoDId)";
            SqlCommand _Command = new SqlCommand(_SQL);
            AddMoDIdParameter(_Command);
            return _Command;
            #endregion
        }

        #endregion

        #region DELETE

        /// <summary>
        /// 根据MoId到SFC中删除数据SQL命令
        /// </summary>
        public SqlCommand DeleteMOrderRelationDataByMoId()
        {
            // Runs the stored procedure Usp_FC_DelMomSfc for one order. CommandType must be
            // StoredProcedure so that the text is run as a procedure name rather than as SQL.
            SqlCommand _Command = new SqlCommand("Usp_FC_DelMomSfc");
            _Command.CommandType = System.Data.CommandType.StoredProcedure;
            // The procedure's parameter is named @v_MoId, so AddMoIdParameter cannot be used here,
            // and the caller sets the value directly.
            _Command.Parameters.Add(new SqlParameter("@v_MoId", System.Data.SqlDbType.Int, 4));
            return _Command;
        }

        /// <summary>
        /// 根据MODId到SFC中删除数据SQL命令
        /// </summary>
        public SqlCommand DeleteMOrderRelationDataByMoDId()
        {
            // Works like the MoId variant but targets one detail through Usp_FC_DelMomSfcByMoDId
            // and its @v_MoDId parameter.
            SqlCommand _Command = new SqlCommand("Usp_FC_DelMomSfcByMoDId");
            _Command.CommandType = System.Data.CommandType.StoredProcedure;
            _Command.Parameters.Add(new SqlParameter("@v_MoDId", System.Data.SqlDbType.Int, 4));
            return _Command;
        }

        #endregion

        #region 添加参数

        /// <summary>
        /// 添加MODId参数
        /// </summary>
        private SqlCommand AddMoDIdParameter(SqlCommand cmd)
        {
            #region
            // The fourth argument names a source column. When a SqlDataAdapter runs this command
            // for a DataRow, the value is taken from that row's MoDId column; called directly, the
            // value must be set by hand.
            cmd.Parameters.Add(new SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"));
            #endregion
            return cmd;
        }

        /// <summary>
        /// 添加MoId参数
        /// </summary>
        private SqlCommand AddMoIdParameter(SqlCommand cmd)
        {
            #region
            // Same pattern as @MoDId, with MoId as the source column used when an adapter fills
            // the value from a DataRow.
            cmd.Parameters.Add(new SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId"));
            #endregion
            return cmd;
        }

        /// <summary>
        /// 添加MoRoutingId参数
        /// </summary>
        private SqlCommand AddMRoutingIdParameter(SqlCommand cmd)
        {
            #region
            // Adds @MoRoutingId without a source column, so its value is always assigned directly
            // rather than mapped from a row.
            cmd.Parameters.Add(new SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4));
            #endregion
            return cmd;
        }

        private SqlCommand AddWorkHrNoteIdParameter(SqlCommand cmd)
        {
            #region
            // Declares @WorkHrId as an Int with no source column; its value must be set directly.
            cmd.Parameters.Add(new SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 4));
            #endregion
            return cmd;
        }
        #endregion

        #region 是否存在
        /// <summary>
        /// 是否存在指定MoId的数据SQL命令
        /// </summary>
        public SqlCommand IsExistMOrder()
        {
            #region
            // Returns one scalar count, and a result above zero means a mom_order row with @MoId
            // exists.
            SqlCommand _Command = new SqlCommand("SELECT Count(1)" +
                "FROM mom_order WHERE MoId = @MoId");
            AddMoIdParameter(_Command);
            return _Command;
            #endregion
        }

        #endregion
    }
}
