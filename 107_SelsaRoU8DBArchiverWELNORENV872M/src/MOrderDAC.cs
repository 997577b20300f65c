/*
 * Reads production orders and the shop-floor records that hang on them into one typed dataset,
 * writes such a dataset out, and removes orders, all on the connection and transaction it is
 * given. Both Load overloads first fetch header IDs and fill the order header table once per ID.
 * They then fetch MoDIds and, for each, fill the detail, allocation, routing, transform and
 * work-hour tables. Add writes a dataset header-first after dropping orders the target already
 * holds, while Delete(ds) marks the headers deleted and sends every table child-first. The other
 * Delete overloads skip the dataset and call stored procedures once per header or MoDId, chosen by
 * date range or by filter.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DAC;

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO
{
    /// <summary>
    /// 生产订单数据访问对象
    /// </summary>
    internal class MOrderDAC : SelsaRo.U8.DBArchiver.DAC.DACObject
    {
        #region common fields
        /// <summary>
        /// Kept beside the base class's copy so that Add and Delete(ds) can build the sibling data
        /// access objects on this same connection and transaction, putting their table writes under
        /// the one transaction object.
        /// </summary>
        private readonly SqlConnection m_conn;
        private readonly SqlTransaction m_tran;

        public MOrderDAC(SqlConnection conn, SqlTransaction tran)
            : base(conn, tran)
        {
            m_conn = conn;
            m_tran = tran;
        }
        #endregion

        #region Load()
        /// <summary>
        /// 按生产订单创建日期查询生产订单
        /// </summary>
        public DO.MOrderDs Load(DateTime startDate, DateTime endDate)
        {
            // Header IDs come back as null rather than an empty array when the list helper finds
            // no list, hence the null test below.
            int[] moIDs = this.GetMoIDsByCreateDateRange(startDate, endDate);
            DO.MOrderDs ds = new SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO.MOrderDs();
            if (moIDs != null)
            {
                foreach (int moId in moIDs)
                {
                    this.LoadOrderByMoId(moId, ds);
                    // MoDIds are looked up per header here, so a header with no MoDIds still keeps
                    // the header row filled just above.
                    int[] moDIds = this.GetMoDIdsByMoId(moId);
                    if (moDIds != null)
                        this.LoadAllDataByMoDIds(ds, moDIds);
                }
            }
            // Never null: with no matching headers the dataset comes back empty.
            return ds;
        }

        /// <summary>
        /// 按照生产订单查询条件查询相关生产订单
        /// </summary>
        /// <param name="condition">生产订单过滤条件</param>
        public DO.MOrderDs Load(SelsaRo.U8.DBArchiver.WELNOREN.MO.MOCondition condition)
        {
            DO.MOrderDs ds = new SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO.MOrderDs();
            // Unlike the date overload, the MoDIds come from the same filter in one query, not per
            // header. The MoDId query runs only when the header query returned a list.
            int[] moIds = this.GetMoIdsByCondition(condition);
            if (moIds != null)
            {
                foreach (int moID in moIds)
                    this.LoadOrderByMoId(moID, ds);
                int[] moDIds = this.GetMoDIdsByCondition(condition);
                if (moDIds != null)
                    this.LoadAllDataByMoDIds(ds, moDIds);
            }

            return ds;
        }

        /// <summary>
        /// 加载所有与指定生产订单ID相关的业务对象
        /// </summary>
        protected DO.MOrderDs LoadAllDataByMoDIds(DO.MOrderDs moDs, int[] moDIds)
        {
            // Each MoDId runs four loaders in a fixed sequence. Each fills its own tables of the
            // same dataset and hands it back. A null array returns the dataset untouched.
            if (moDIds != null)
            {
                foreach (int moDId in moDIds)
                {
                    moDs = LoadAllMOrderByMoDId(moDId, moDs);
                    moDs = LoadAllMRoutingByMoDId(moDId, moDs);
                    moDs = LoadAllOpTransformByMoDId(moDId, moDs);
                    moDs = LoadAllWorkHrNoteByMoDId(moDId, moDs);
                }
            }
            return moDs;
        }

        /// <summary>
        /// Header IDs and MoDIds are chosen by the same parameter set; only the command differs, so
        /// both lists answer the same filter.
        /// </summary>
        protected int[] GetMoIdsByCondition(SelsaRo.U8.DBArchiver.WELNOREN.MO.MOCondition condition)
        {
            SqlCommand cmd = CommandProvider.Instance.MOM_MoIdsByFilter();
            return GetListIdByCondition(cmd, condition);
        }

        protected int[] GetMoDIdsByCondition(SelsaRo.U8.DBArchiver.WELNOREN.MO.MOCondition condition)
        {
            SqlCommand cmd = CommandProvider.Instance.MOM_MoDIdsByFilter();
            return GetListIdByCondition(cmd, condition);
        }

        private int[] GetListIdByCondition(SqlCommand cmd, SelsaRo.U8.DBArchiver.WELNOREN.MO.MOCondition condition)
        {
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            // Each flag is sent as its own code when set and as 0 when clear. For example,
            // StatusNA and StatusCL set with the rest clear gives @StatusNA=1, @StatusFM=0,
            // @StatusOP=0 and @StatusCL=4. The type flags reuse the codes 1 to 3 under their own
            // parameter names.
            paras.Add("@StatusNA", condition.StatusNA ? 1 : 0);
            paras.Add("@StatusFM", condition.StatusFM ? 2 : 0);
            paras.Add("@StatusOP", condition.StatusOP ? 3 : 0);
            paras.Add("@StatusCL", condition.StatusCL ? 4 : 0);
            paras.Add("@TypeNormal", condition.TypeNormal ? 1 : 0);
            paras.Add("@TypeAbnormal", condition.TypeAbnormal ? 2 : 0);
            paras.Add("@TypeRemOrder", condition.TypeRemOrder ? 3 : 0);
            // The code/sequence bounds and the start-date and due-date ranges are passed exactly
            // as the condition holds them, with no checks here.
            paras.Add("@StartCode", condition.StartCode);
            paras.Add("@StartSeq", condition.StartSeq);
            paras.Add("@EndCode", condition.EndCode);
            paras.Add("@EndSeq", condition.EndSeq);
            paras.Add("@SSDate", condition.SStartDate);
            paras.Add("@ESDate", condition.EStartDate);
            paras.Add("@SDDate", condition.SDueDate);
            paras.Add("@EDDate", condition.EDueDate);
            return GetIntListBySqlCommand(cmd, paras);
        }

        /// <summary>
        /// 根据生产订单创建日期查询生产订单
        /// </summary>
        /// <param name="startDate">起始时间</param>
        /// <param name="endDate">终止时间</param>
        protected int[] GetMoIDsByCreateDateRange(DateTime startDate, DateTime endDate)
        {
            SqlCommand cmd = CommandProvider.Instance.MOM_MoIds();
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            // Both dates go to the command unchanged.
            paras.Add("@StartDate", startDate);
            paras.Add("@EndDate", endDate);
            return GetIntListBySqlCommand(cmd, paras);
        }

        /// <summary>
        /// 按生产订单主ID查询相应的草稿ID
        /// </summary>
        protected int[] GetMoDIdsByMoId(int moId)
        {
            SqlCommand cmd = CommandProvider.Instance.MOM_MoDIdsByMoId();
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@MoId", moId);
            // A null from the helper is returned as is, so callers must test for null before
            // iterating.
            return GetIntListBySqlCommand(cmd, paras);
        }

        /// <summary>
        /// 按MoId主键查询生产订单
        /// </summary>
        protected DO.MOrderDs LoadOrderByMoId(int moId, DO.MOrderDs ds)
        {
            // Appends the header rows for one MoId into ds.mom_order; both Load overloads call
            // this once per header.
            SqlCommand cmd = CommandProvider.Instance.MOM_Order_SelectByMoId();
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@MoId", moId);
            this._Fill(ds.mom_order, cmd, paras);
            return ds;
        }
        #region MoDId相关数据查询
        /// <summary>
        /// 按MoDId查询所有与指定MoDId有关的生产订单
        /// </summary>
        protected DO.MOrderDs LoadAllMOrderByMoDId(int moDId, DO.MOrderDs ds)
        {
            SqlCommand cmd;
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@MoDId", moDId);

            // The one @MoDId parameter set is reused for all eight commands, each filling its own
            // table of ds.
            cmd = CommandProvider.Instance.MOM_OrderDetails_SelectByMoDId();
            this._Fill(ds.mom_orderdetail, cmd, paras);
            cmd = CommandProvider.Instance.MOM_MOrder_SelectByMoDId();
            this._Fill(ds.mom_morder, cmd, paras);
            cmd = CommandProvider.Instance.MOM_RemOrder_SelectByMoDId();
            this._Fill(ds.mom_remorder, cmd, paras);
            cmd = CommandProvider.Instance.MOM_MoAllocate_SelectByMoDId();
            this._Fill(ds.mom_moallocate, cmd, paras);
            cmd = CommandProvider.Instance.MOM_MOAllocateSub_SelectByMoDId();
            this._Fill(ds.mom_moallocatesub, cmd, paras);
            cmd = CommandProvider.Instance.MOM_Boo_SelectByMoDId();
            this._Fill(ds.mom_boo, cmd, paras);
            cmd = CommandProvider.Instance.MOM_Reform_SelectByMoDId();
            this._Fill(ds.mom_reform, cmd, paras);
            cmd = CommandProvider.Instance.MOM_ReformDetail_SelectByMoDId();
            this._Fill(ds.mom_reformdetail, cmd, paras);
            return ds;
        }

        /// <summary>
        /// 按MODId查询所有与指定MoDId有关的生产任务单
        /// </summary>
        protected DO.MOrderDs LoadAllMRoutingByMoDId(int moDId, DO.MOrderDs ds)
        {
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            SqlCommand cmd = CommandProvider.Instance.SFC_MoRoutingIds_SelectByMoDId();
            paras.Add("@MoDId", moDId);

            // The routing IDs for this MoDId are fetched first, passing the MoDId to match that
            // query's @MoDId parameter. Each routing's tables are then loaded by its own ID.
            int[] mroutingIds = this.GetMRoutingIDsByMoId(moDId);
            if (mroutingIds != null)
            {
                foreach (int mRoutingId in mroutingIds)
                    ds = this.LoadAllMRoutingByMRoutingId(mRoutingId, ds);
            }

            return ds;
        }

        /// <summary>
        /// 按MRoutingId主键查询所有生产任务单数据
        /// </summary>
        protected DO.MOrderDs LoadAllMRoutingByMRoutingId(int mRoutingId, DO.MOrderDs ds)
        {
            SqlCommand cmd;
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@MoRoutingId", mRoutingId);

            // Five tables are filled for one routing, all keyed by @MoRoutingId, so a routing's
            // header, lines, inspections, shifts and resources are loaded together.
            cmd = CommandProvider.Instance.SFC_MoRouting_SelectByMoRoutingId();
            this._Fill(ds.sfc_morouting, cmd, paras);
            cmd = CommandProvider.Instance.SFC_MoRoutingDetail_SelectByMoRoutingId();
            this._Fill(ds.sfc_moroutingdetail, cmd, paras);
            cmd = CommandProvider.Instance.SFC_MoRoutingInsp_SelectByMRoutingId();
            this._Fill(ds.sfc_moroutinginsp, cmd, paras);
            cmd = CommandProvider.Instance.SFC_MoRoutingShift_SelectByMRoutingId();
            this._Fill(ds.sfc_moroutingshift, cmd, paras);
            cmd = CommandProvider.Instance.SFC_MoRoutingRes_SelectByMRoutingId();
            this._Fill(ds.sfc_moroutingres, cmd, paras);

            return ds;
        }

        /// <summary>
        /// 按MoDId查询所有生产任务单ID
        /// </summary>
        protected int[] GetMRoutingIDsByMoId(int moDId)
        {
            SqlCommand cmd = CommandProvider.Instance.SFC_MoRoutingIds_SelectByMoDId();
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@MoDId", moDId);
            return GetIntListBySqlCommand(cmd, paras);
        }

        /// <summary>
        /// 按MoDId查询所有转换数据
        /// </summary>
        protected DO.MOrderDs LoadAllOpTransformByMoDId(int moDId, DO.MOrderDs ds)
        {
            // A single table; its rows for every MoDId build up in ds.sfc_optransform across the
            // loop in LoadAllDataByMoDIds.
            SqlCommand cmd = CommandProvider.Instance.SFC_OpTransform_SelectByMoDId();
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@MoDId", moDId);
            this._Fill(ds.sfc_optransform, cmd, paras);
            return ds;
        }

        /// <summary>
        /// 按MoDId查询所有工时数据
        /// </summary>
        protected DO.MOrderDs LoadAllWorkHrNoteByMoDId(int moDId, DO.MOrderDs ds)
        {
            SqlCommand cmd;
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@MoDId", moDId);
            // The four work-hour tables share the one @MoDId parameter set.
            cmd = CommandProvider.Instance.SFC_WorkHrNote_SelectByMoDId();
            this._Fill(ds.sfc_workhrnote, cmd, paras);
            cmd = CommandProvider.Instance.SFC_WorkHrNoteSum_SelectByMoDId();
            this._Fill(ds.sfc_workhrnotesum, cmd, paras);
            cmd = CommandProvider.Instance.SFC_WorkHrNoteReason_SelectByMoDId();
            this._Fill(ds.sfc_workhrnotereason, cmd, paras);
            cmd = CommandProvider.Instance.SFC_WorkHrNoteDetail_SelectByMoDId();
            this._Fill(ds.sfc_workhrnotedetail, cmd, paras);

            return ds;
        }
        #endregion
        #endregion

        #region Delete()

        /// <summary>
        /// 按生产订单查询条件删除生产订单
        /// </summary>
        /// <param name="condition">生产订单过滤条件</param>
        public void Delete(SelsaRo.U8.DBArchiver.WELNOREN.MO.MOCondition condition)
        {
            // Deletion by filter works one MoDId at a time. Each MoDId the filter query returns is
            // passed to the MoDId-level procedure in its own call, and no dataset is loaded.
            int[] moDIds = this.GetMoDIdsByCondition(condition);
            if (moDIds != null)
            {
                foreach (int moDId in moDIds)
                    this.DeleteMORelationDataByMoDId(moDId);
            }
        }

        /// <summary>
        /// 按生产订单创建日期删除生产订单
        /// </summary>
        public void Delete(DateTime startDate, DateTime endDate)
        {
            // Deletion by date works on header IDs instead, calling the header-level procedure
            // once per MoId. A null list ends the call with nothing done.
            int[] moIds = this.GetMoIDsByCreateDateRange(startDate, endDate);
            if (moIds == null)
                return;
            foreach (int moId in moIds)
                this.DeleteMORelationDataByMoId(moId);
        }

        /// <summary>
        /// 按生产订单主ID删除生产订单所有相关数据
        /// </summary>
        protected void DeleteMORelationDataByMoId(int moId)
        {
            SqlCommand cmd = CommandProvider.Instance.DeleteMOrderRelationDataByMoId();
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@v_MoId", moId);
            this._ExecuteNonQuery(cmd, SelsaRo.U8.DBArchiver.DAC.EnumSqlFunctionType.SP, paras);
        }

        /// <summary>
        /// 按生产订单草稿ID删除生产订单所有数据
        /// </summary>
        protected void DeleteMORelationDataByMoDId(int moDId)
        {
            SqlCommand cmd = CommandProvider.Instance.DeleteMOrderRelationDataByMoDId();
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@v_MoDId", moDId);
            this._ExecuteNonQuery(cmd, SelsaRo.U8.DBArchiver.DAC.EnumSqlFunctionType.SP, paras);
        }

        /// <summary>
        /// 判断生产订单是否存在
        /// </summary>
        public bool IsExistMOrder(int moId)
        {
            SqlCommand cmd = CommandProvider.Instance.IsExistMOrder();
            SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras = new SelsaRo.U8.DBArchiver.DAC.ExecuteParameters();
            paras.Add("@MoId", moId);
            // The scalar is unboxed straight to int, so the command must return an int. Only a
            // value of exactly 1 counts as existing; 0 or any other value gives false.
            return (int)this._ExecuteScalar(cmd, paras) == 1;
        }
        #endregion

        #region Update()
        /// <summary>
        /// 删除生产订单
        /// </summary>
        public void Delete(DO.MOrderDs ds)
        {
            #region 生产订单
            // Only header rows are marked here. The other tables are written below with whatever
            // row states they already hold, since nothing in this method marks them.
            foreach (DO.MOrderDs.mom_orderRow row in ds.mom_order.Rows)
            {
                row.Delete();
            }
            #endregion
            #region 工时数据
            // Tables are sent child-first: work hours, then transforms, then routings (resources
            // and lines before the routing header), then the order tables. This is the reverse of
            // the order Add uses.
            DAC_WorkHrNote DacWorkHrNote = new DAC_WorkHrNote(this.m_conn, this.m_tran);
            DacWorkHrNote.Da_WorkHrNoteDetail.Update(ds.sfc_workhrnotedetail);
            DacWorkHrNote.Da_WorkHrNoteReason.Update(ds.sfc_workhrnotereason);
            DacWorkHrNote.Da_WorkHrNoteSum.Update(ds.sfc_workhrnotesum);
            DacWorkHrNote.Da_WorkHrNote.Update(ds.sfc_workhrnote);
            #endregion
            #region 转换数据
            DAC_OpTransform DacOpTransform = new DAC_OpTransform(this.m_conn, this.m_tran);
            DacOpTransform.Da_OpTransform.Update(ds.sfc_optransform);
            #endregion
            #region 生产任务单
            DAC_MoRouting DacMoRouting = new DAC_MoRouting(this.m_conn, this.m_tran);
            DacMoRouting.Da_MoRoutingRes.Update(ds.sfc_moroutingres);
            DacMoRouting.Da_MoRoutingShift.Update(ds.sfc_moroutingshift);
            DacMoRouting.Da_MoRoutingDetail.Update(ds.sfc_moroutingdetail);
            DacMoRouting.Da_MoRoutingInsp.Update(ds.sfc_moroutinginsp);
            DacMoRouting.Da_MoRouting.Update(ds.sfc_morouting);
            #endregion
            #region 生产订单
            // mom_order goes last, after all the order tables that are filled per MoDId.
            DAC_MOrder DacMOrder = new DAC_MOrder(this.m_conn, this.m_tran);
            DacMOrder.Da_ReformDetail.Update(ds.mom_reformdetail);
            DacMOrder.Da_Reform.Update(ds.mom_reform);
            DacMOrder.Da_MomBoo.Update(ds.mom_boo);
            DacMOrder.Da_MoAllocateSub.Update(ds.mom_moallocatesub);
            DacMOrder.Da_MoAllocate.Update(ds.mom_moallocate);
            DacMOrder.Da_MOrder.Update(ds.mom_morder);
            DacMOrder.Da_RemOrder.Update(ds.mom_remorder);
            DacMOrder.Da_OrderDetail.Update(ds.mom_orderdetail);
            DacMOrder.Da_Order.Update(ds.mom_order);
            #endregion
        }

        /// <summary>
        /// 增加生产订单
        /// </summary>
        public void Add(DO.MOrderDs ds)
        {
            DAC_MOrder DacMOrder = new DAC_MOrder(this.m_conn, this.m_tran);
            #region 生产订单
            #region remove help logic
            // Header rows are copied into a separate dataset and filtered there, and only the copy
            // is written for headers.
            DO.MOrderDs removeDs = new SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO.MOrderDs();
            removeDs.mom_order.Merge(ds.mom_order);
            // Walks backwards so that removing row i does not shift the rows still to be visited.
            for (int i = removeDs.mom_order.Rows.Count - 1; i >= 0; i--)
            {
                DO.MOrderDs.mom_orderRow MoRow = removeDs.mom_order[i];
                // An order that the target store already holds is left out of the header insert,
                // so the same MoId is not inserted twice; its rows in ds and the rows hanging on
                // them are dropped too, so its detail and child tables are not written again.
                if (this.IsExistMOrder(MoRow.MoId))
                {
                    removeDs.mom_order.Rows.Remove(MoRow);
                    // FindByMoId locates the same order in ds because removeDs was filled by
                    // merging ds.mom_order. The rows are removed there rather than marked, so no
                    // adapter below writes them.
                    RemoveWithChildRows(ds.mom_order.FindByMoId(MoRow.MoId));
                }
            }
            #endregion
            // Only the filtered copy is written for headers; all other tables go straight from ds,
            // which no longer holds the rows of the orders left out.
            DacMOrder.Da_Order.Update(removeDs.mom_order);
            // Parent tables are written before the tables filled under them: order detail and
            // order tables follow the header, then routings, transforms and work hours.
            DacMOrder.Da_OrderDetail.Update(ds.mom_orderdetail);
            DacMOrder.Da_MOrder.Update(ds.mom_morder);
            DacMOrder.Da_RemOrder.Update(ds.mom_remorder);
            DacMOrder.Da_MoAllocate.Update(ds.mom_moallocate);
            DacMOrder.Da_MoAllocateSub.Update(ds.mom_moallocatesub);
            DacMOrder.Da_MomBoo.Update(ds.mom_boo);
            DacMOrder.Da_Reform.Update(ds.mom_reform);
            DacMOrder.Da_ReformDetail.Update(ds.mom_reformdetail);
            #endregion
            #region 生产任务单
            DAC_MoRouting DacMoRouting = new DAC_MoRouting(this.m_conn, this.m_tran);
            // The routing header is written before its inspections, lines, shifts and resources,
            // the reverse of Delete(ds).
            DacMoRouting.Da_MoRouting.Update(ds.sfc_morouting);
            DacMoRouting.Da_MoRoutingInsp.Update(ds.sfc_moroutinginsp);
            DacMoRouting.Da_MoRoutingDetail.Update(ds.sfc_moroutingdetail);
            DacMoRouting.Da_MoRoutingShift.Update(ds.sfc_moroutingshift);
            DacMoRouting.Da_MoRoutingRes.Update(ds.sfc_moroutingres);
            #endregion
            #region 转换数据
            DAC_OpTransform DacOpTransform = new DAC_OpTransform(this.m_conn, this.m_tran);
            DacOpTransform.Da_OpTransform.Update(ds.sfc_optransform);
            #endregion
            #region 工时数据
            DAC_WorkHrNote DacWorkHrNote = new DAC_WorkHrNote(this.m_conn, this.m_tran);
            DacWorkHrNote.Da_WorkHrNote.Update(ds.sfc_workhrnote);
            DacWorkHrNote.Da_WorkHrNoteSum.Update(ds.sfc_workhrnotesum);
            DacWorkHrNote.Da_WorkHrNoteReason.Update(ds.sfc_workhrnotereason);
            DacWorkHrNote.Da_WorkHrNoteDetail.Update(ds.sfc_workhrnotedetail);
            #endregion
        }
        #endregion

        /// <summary>
        /// Drops a row from its table together with the rows under it through the dataset's
        /// relations; a routing line also takes the inspection rows that name it.
        /// </summary>
        private static void RemoveWithChildRows(System.Data.DataRow row)
        {
            // Depth first: children are removed before their parent through every child relation
            // of the row's table, so grandchildren go too.
            foreach (System.Data.DataRelation relation in row.Table.ChildRelations)
                foreach (System.Data.DataRow child in row.GetChildRows(relation))
                    RemoveWithChildRows(child);
            // Inspection rows are matched by MoRoutingDId with a Select filter rather than through
            // a relation. The value is joined into the filter text as a number.
            DO.MOrderDs.sfc_moroutingdetailRow routingLine = row as DO.MOrderDs.sfc_moroutingdetailRow;
            if (routingLine != null)
                foreach (System.Data.DataRow insp in ((DO.MOrderDs)row.Table.DataSet).sfc_moroutinginsp.Select("MoRoutingDId = " + routingLine.MoRoutingDId))
                    insp.Table.Rows.Remove(insp);
            // Rows.Remove detaches the row outright instead of marking it Deleted, so a later
            // adapter Update issues nothing for it.
            row.Table.Rows.Remove(row);
        }

        /// <summary>
        /// 按命令查询ID列表内容
        /// </summary>
        private int[] GetIntListBySqlCommand(SqlCommand cmd, SelsaRo.U8.DBArchiver.DAC.ExecuteParameters paras)
        {
            // Reads column 0 of every result row into an ArrayList. A null result from the helper
            // is passed on as null, not as an empty array.
            ArrayList alIDs = this._FillArrayUsingColumn(cmd, 0, paras);
            if (alIDs == null)
                return null;
            // ToArray(typeof(int)) needs every element to be a boxed int; any other column type
            // throws InvalidCastException here.
            return (int[])alIDs.ToArray(typeof(int));
        }
    }
}
