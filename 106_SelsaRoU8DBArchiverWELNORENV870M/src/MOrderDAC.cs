/*
 * Reads, deletes and restores production-order data held in an MOrderDs. Loading first asks
 * CommandProvider for lists of MoId and MoDId values, then fills the typed tables one id at a time
 * through _Fill, passing the same dataset along and returning it. Deletion either runs one delete
 * command per id, or, for a loaded dataset, marks mom_order rows deleted and writes every table
 * back child-first. Add writes tables parent-first after skipping orders already present. Every
 * command and helper DAC object runs on the connection and transaction given to the constructor.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using SelsaRo.U8.DBArchiver.DAC;
using SelsaRo.U8.DBArchiver.WELNOREN.MO;
using SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DAC;

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO
{
    /// <summary>
    /// <b>功能: </b>DAL层，MO归档时的生产订单查询；<br/>
    /// <b>日期: </b>2008-03-21 10:47<br/>
    /// <b>模块: </b>DAL.MO.MOProcess;<br/>
    /// </summary>
    internal class MOrderDAC : DACObject
    {
        /// <summary>
        /// Kept besides the base class so Delete(ds) and Add can build the table-specific DAC
        /// objects on the same connection and transaction.
        /// </summary>
        SqlConnection m_conn;
        SqlTransaction m_tran;

        #region 构造函数
        public MOrderDAC(SqlConnection conn, SqlTransaction tran) : base(conn, tran)
        { m_conn = conn; m_tran = tran; }
        #endregion

        #region 公共方法
        /// <summary>
        /// 根据传入的startDate和endDate查询出该时间范围内的生产订单
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public V870.MO.DO.MOrderDs Load(DateTime startDate, DateTime endDate)
        {
            // Works order by order: each mom_order row is filled, then that MoId's own MoDId list
            // is looked up and all dependent tables loaded for it. A null id list yields an empty
            // dataset.
            int[] moIds = GetMoIDsByCreateDateRange(startDate, endDate);
            V870.MO.DO.MOrderDs ds = new V870.MO.DO.MOrderDs();

            if (moIds != null)
            {
                foreach (int moId in moIds)
                {
                    ds = LoadOrderByMoId(moId, ds);
                    int[] moDIds = GetMoDIdsByMoId(moId);
                    if (moDIds != null)
                        ds = LoadAllDataByMoDIds(ds, moDIds);
                }
            }
            return ds;
        }

        /// <summary>
        /// 依据归档条件来加载满足条件的生产订单数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public V870.MO.DO.MOrderDs Load(MOCondition condition)
        {
            V870.MO.DO.MOrderDs ds = new V870.MO.DO.MOrderDs();
            // Unlike the date-range overload, MoDId values come from one separate query with the
            // same condition rather than per MoId, and are only looked up when the MoId query
            // returned a list.
            int[] moIds = GetMoIdsByCondition(condition);
            if (moIds != null)
            {
                foreach (int moId in moIds)
                {
                    ds = LoadOrderByMoId(moId, ds);
                }
                int[] moDIds = GetMoDIdsByCondition(condition);
                if (moDIds != null)
                    ds = LoadAllDataByMoDIds(ds, moDIds);
            }
            return ds;
        }

        /// <summary>
        /// For each MoDId, loads four groups in turn: order tables, routings, operation transforms
        /// and work-hour notes, all into the same dataset that is returned.
        /// </summary>
        protected V870.MO.DO.MOrderDs LoadAllDataByMoDIds(V870.MO.DO.MOrderDs moDs, int[] moDIds)
        {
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

        protected int[] GetMoIdsByCondition(MOCondition condition)
        {
            SqlCommand cmd = CommandProvider.Instance.MOM_MoIdsByFilter();
            return GetListIdByCondition(cmd, condition);
        }

        protected int[] GetMoDIdsByCondition(MOCondition condition)
        {
            SqlCommand cmd = CommandProvider.Instance.MOM_MoDIdsByFilter();
            return GetListIdByCondition(cmd, condition);
        }

        /// <summary>
        /// 依据条件查询编号
        /// </summary>
        /// <param name="cmd">查询命令</param>
        /// <param name="condition">归档条件</param>
        /// <returns>编号列表</returns>
        private int[] GetListIdByCondition(SqlCommand cmd, MOCondition condition)
        {
            // Each selected flag becomes its own code and a cleared one becomes 0. For example,
            // StatusOP true binds @StatusOP = 3 and StatusCL false binds @StatusCL = 0. Code,
            // sequence and date bounds are bound as given. The MoId and MoDId queries share this
            // binding, so both filter on the same values.
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@StatusNA", condition.StatusNA ? 1 : 0);
            paras.Add("@StatusFM", condition.StatusFM ? 2 : 0);
            paras.Add("@StatusOP", condition.StatusOP ? 3 : 0);
            paras.Add("@StatusCL", condition.StatusCL ? 4 : 0);
            paras.Add("@TypeNormal", condition.TypeNormal ? 1 : 0);
            paras.Add("@TypeAbnormal", condition.TypeAbnormal ? 2 : 0);
            paras.Add("@TypeRemOrder", condition.TypeRemOrder ? 3 : 0);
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

        protected int[] GetMoIDsByCreateDateRange(DateTime startDate, DateTime endDate)
        {
            // Used by both the date-range Load and Delete, so both select the same MoId list for
            // the same two dates.
            SqlCommand cmd = CommandProvider.Instance.MOM_MoIds();
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@StartDate", startDate);
            paras.Add("@EndDate", endDate);

            return GetIntListBySqlCommand(cmd, paras);
        }

        protected int[] GetMoDIdsByMoId(int moId)
        {
            SqlCommand cmd = CommandProvider.Instance.MOM_MoDIdsByMoId();
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoId", moId);
            return GetIntListBySqlCommand(cmd, paras);
        }

        protected V870.MO.DO.MOrderDs LoadOrderByMoId(int moId, V870.MO.DO.MOrderDs ds)
        {
            // Fills ds.mom_order for one MoId and returns the same instance it was given.
            SqlCommand cmd = CommandProvider.Instance.MOM_Order_SelectByMoId();
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoId", moId);
            _Fill(ds.mom_order, cmd, paras);
            return ds;
        }

        /// <summary>
        /// 加载指定生产订单的所有相关数据
        /// </summary>
        /// <returns></returns>
        protected V870.MO.DO.MOrderDs LoadAllMOrderByMoDId(int moDId, V870.MO.DO.MOrderDs ds)
        {
            SqlCommand cmd;
            // One parameter set bound to @MoDId is reused for all six selects, so each of the six
            // mom_ tables is filled for the same MoDId.
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDId", moDId);
            cmd = CommandProvider.Instance.MOM_OrderDetails_SelectByMoDId();
            _Fill(ds.mom_orderdetail, cmd, paras);
            cmd = CommandProvider.Instance.MOM_MOrder_SelectByMoDId();
            _Fill(ds.mom_morder, cmd, paras);
            cmd = CommandProvider.Instance.MOM_RemOrder_SelectByMoDId();
            _Fill(ds.mom_remorder, cmd, paras);
            cmd = CommandProvider.Instance.MOM_MoRmk_SelectByMoDId();
            _Fill(ds.mom_mormk, cmd, paras);
            cmd = CommandProvider.Instance.MOM_MoAllocate_SelectByMoDId();
            _Fill(ds.mom_moallocate, cmd, paras);
            cmd = CommandProvider.Instance.MOM_MOAllocateSub_SelectByMoDId();
            _Fill(ds.mom_moallocatesub, cmd, paras);
            return ds;
        }

        protected V870.MO.DO.MOrderDs LoadAllMRoutingByMoDId(int moDId, V870.MO.DO.MOrderDs ds)
        {
            SqlCommand cmd;
            ExecuteParameters paras = new ExecuteParameters();
            cmd = CommandProvider.Instance.SFC_MoRoutingIds_SelectByMoDId();
            paras.Add("@MoDId", moDId);
            // Routing ids are fetched for the MoDId, and each routing then fills its own five sfc_
            // routing tables; a null list loads nothing.
            int[] mRoutingIds = GetMRoutingIDsByMoId(moDId);
            if (mRoutingIds != null)
            {
                foreach (int mRoutingId in mRoutingIds)
                {
                    ds = LoadAllMRoutingByMRoutingId(mRoutingId, ds);
                }
            }
            return ds;
        }
        protected V870.MO.DO.MOrderDs LoadAllMRoutingByMRoutingId(int mRoutingId, V870.MO.DO.MOrderDs ds)
        {
            SqlCommand cmd;
            ExecuteParameters paras = new ExecuteParameters();
            // All five routing selects share this single @MoRoutingId binding.
            paras.Add("@MoRoutingId", mRoutingId);
            cmd = CommandProvider.Instance.SFC_MoRouting_SelectByMoRoutingId();
            _Fill(ds.sfc_morouting, cmd, paras);
            cmd = CommandProvider.Instance.SFC_MoRoutingDetail_SelectByMoRoutingId();
            _Fill(ds.sfc_moroutingdetail, cmd, paras);
            cmd = CommandProvider.Instance.SFC_MoRoutingInsp_SelectByMRoutingId();
            _Fill(ds.sfc_moroutinginsp, cmd, paras);
            cmd = CommandProvider.Instance.SFC_MoRoutingShift_SelectByMRoutingId();
            _Fill(ds.sfc_moroutingshift, cmd, paras);
            cmd = CommandProvider.Instance.SFC_MoRoutingRes_SelectByMRoutingId();
            _Fill(ds.sfc_moroutingres, cmd, paras);
            return ds;
        }

        protected int[] GetMRoutingIDsByMoId(int moDId)
        {
            // The argument is a MoDId and is bound as @MoDId.
            SqlCommand cmd = CommandProvider.Instance.SFC_MoRoutingIds_SelectByMoDId();
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDId", moDId);
            return GetIntListBySqlCommand(cmd, paras);
        }
        protected V870.MO.DO.MOrderDs LoadAllOpTransformByMoDId(int moDId, V870.MO.DO.MOrderDs ds)
        {
            // Fills sfc_optransform with the rows for one MoDId and returns the same dataset.
            SqlCommand cmd = CommandProvider.Instance.SFC_OpTransform_SelectByMoDId();
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDId", moDId);
            _Fill(ds.sfc_optransform, cmd, paras);

            return ds;
        }
        protected V870.MO.DO.MOrderDs LoadAllWorkHrNoteByMoDId(int moDId, V870.MO.DO.MOrderDs ds)
        {
            SqlCommand cmd;
            ExecuteParameters paras = new ExecuteParameters();
            // The four work-hour note tables are all filled with this same @MoDId binding.
            paras.Add("@MoDId", moDId);
            cmd = CommandProvider.Instance.SFC_WorkHrNote_SelectByMoDId();
            _Fill(ds.sfc_workhrnote, cmd, paras);
            cmd = CommandProvider.Instance.SFC_WorkHrNoteSum_SelectByMoDId();
            _Fill(ds.sfc_workhrnotesum, cmd, paras);
            cmd = CommandProvider.Instance.SFC_WorkHrNoteReason_SelectByMoDId();
            _Fill(ds.sfc_workhrnotereason, cmd, paras);
            cmd = CommandProvider.Instance.SFC_WorkHrNoteDetail_SelectByMoDId();
            _Fill(ds.sfc_workhrnotedetail, cmd, paras);
            return ds;
        }

        /// <summary>
        /// 根据归档条件删除相关数据
        /// </summary>
        /// <param name="condition">归档条件</param>
        public void Delete(MOCondition condition)
        {
            // Deletes through the MoDId values matched by the condition, running one command per
            // MoDId; a null list returns without deleting anything.
            int[] moDIds = GetMoDIdsByCondition(condition);
            if (moDIds == null)
                return;
            foreach (int mod in moDIds)
            {
                DeleteMORelationDataByMoDId(mod);
            }
        }
        public void Delete(DateTime startDate,
            DateTime endDate)
        {
            // Works per MoId rather than per MoDId, running one delete command for each MoId
            // returned for the date range.
            int[] moIds = GetMoIDsByCreateDateRange(startDate, endDate);
            // A null result means no matching orders and nothing is deleted.
            if (moIds == null)
                return;
            foreach(int moId in moIds)
            {
                DeleteMORelationDataByMoId(moId);
            }
        }

        protected void DeleteMORelationDataByMoId(int moId)
        {
            SqlCommand cmd = CommandProvider.Instance.DeleteMOrderRelationDataByMoId();
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_MoId", moId);
            // Runs the stored delete as a write-type command with @v_MoId; the MoDId variant below
            // does the same with @v_MoDId.
            _ExecuteNonQuery(cmd, EnumSqlFunctionType.E_WriteFunction, paras);
        }

        protected void DeleteMORelationDataByMoDId(int moDId)
        {
            SqlCommand cmd = CommandProvider.Instance.DeleteMOrderRelationDataByMoDId();
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_MoDId", moDId);
            _ExecuteNonQuery(cmd, EnumSqlFunctionType.E_WriteFunction, paras);
        }

        /// <summary>
        /// 判断MOrder是否存在
        /// </summary>
        /// <param name="moId"></param>
        /// <returns></returns>
        public bool IsExistMOrder(int moId)
        {
            SqlCommand cmd = CommandProvider.Instance.IsExistMOrder();
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoId", moId);
            // Returns true only when the scalar equals 1; the unboxing cast throws if the result
            // is not a boxed int.
            return (int)_ExecuteScalar(cmd, paras) == 1;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="ds"></param>
        public void Delete(V870.MO.DO.MOrderDs ds)
        {

            // Only mom_order rows are deleted here; the child tables written below carry deletions
            // only as far as the dataset's relation rules pass the header deletion on to them.
            foreach (V870.MO.DO.MOrderDs.mom_orderRow row in ds.mom_order.Rows)
            {
                row.Delete();
            }

            // Write order runs from the most dependent tables to mom_order last, the reverse of
            // Add, so dependent rows are sent before the parent rows they refer to.
            V870.MO.DAC.DAC_WorkHrNote WorkHrNoteDAC = new V870.MO.DAC.DAC_WorkHrNote(m_conn, m_tran);
            WorkHrNoteDAC.Da_WorkHrNoteDetail.Update(ds.sfc_workhrnotedetail);
            WorkHrNoteDAC.Da_WorkHrNoteReason.Update(ds.sfc_workhrnotereason);
            WorkHrNoteDAC.Da_WorkHrNoteSum.Update(ds.sfc_workhrnotesum);
            WorkHrNoteDAC.Da_WorkHrNote.Update(ds.sfc_workhrnote);

            V870.MO.DAC.DAC_OpTransform OpTransformDAC = new V870.MO.DAC.DAC_OpTransform(m_conn, m_tran);
            OpTransformDAC.Da_OpTransform.Update(ds.sfc_optransform);

            V870.MO.DAC.DAC_MoRouting MoRoutingDAC = new V870.MO.DAC.DAC_MoRouting(m_conn, m_tran);
            MoRoutingDAC.Da_MoRoutingRes.Update(ds.sfc_moroutingres);
            MoRoutingDAC.Da_MoRoutingShift.Update(ds.sfc_moroutingshift);
            MoRoutingDAC.Da_MoRoutingDetail.Update(ds.sfc_moroutingdetail);
            MoRoutingDAC.Da_MoRoutingInsp.Update(ds.sfc_moroutinginsp);
            MoRoutingDAC.Da_MoRouting.Update(ds.sfc_morouting);

            V870.MO.DAC.DAC_MOrder MOrderDAC = new V870.MO.DAC.DAC_MOrder(m_conn, m_tran);
            // Within the order tables, allocation substitutes go before allocations and
            // mom_orderdetail before mom_order.
            MOrderDAC.Da_MoAllocateSub.Update(ds.mom_moallocatesub);
            MOrderDAC.Da_MoAllocate.Update(ds.mom_moallocate);
            MOrderDAC.Da_MoRmk.Update(ds.mom_mormk);
            MOrderDAC.Da_MOrder.Update(ds.mom_morder);
            MOrderDAC.Da_RemOrder.Update(ds.mom_remorder);
            MOrderDAC.Da_OrderDetail.Update(ds.mom_orderdetail);
            MOrderDAC.Da_Order.Update(ds.mom_order);
        }
        /// <summary>
        /// Restores an archived dataset. Orders that already exist in the database are dropped from
        /// a merged copy of mom_order so they are not inserted twice, and from the dataset itself,
        /// whose cascading relations drop their child rows too.
        /// </summary>
        public void  Add(V870.MO.DO.MOrderDs ds)
        {
            V870.MO.DAC.DAC_MOrder dac_morder = new V870.MO.DAC.DAC_MOrder(m_conn, m_tran);
            V870.MO.DO.MOrderDs newDs = new V870.MO.DO.MOrderDs();
            // Merge copies the header rows into a separate dataset, so rows can be dropped from
            // the copy while ds still holds them for the lookup below.
            newDs.mom_order.Merge(ds.mom_order);
            // Walks backward so removing row i does not shift the rows still to be checked: with
            // three rows, dropping index 2 leaves indexes 1 and 0 in place.
            for (int i = newDs.mom_order.Rows.Count - 1; i >= 0; i--)
            {
                V870.MO.DO.MOrderDs.mom_orderRow tempMomRow = newDs.mom_order[i];
                if (IsExistMOrder(tempMomRow.MoId) == true)
                {
                    newDs.mom_order.Rows.Remove(tempMomRow);
                    // Rows.Remove takes the row out of the table instead of marking it deleted, so
                    // the later Update calls send nothing for these orders.
                    ds.mom_order.Rows.Remove(ds.mom_order.FindByMoId(tempMomRow.MoId));
                }
            }

            // Headers are written from the filtered copy, then the order child tables, routings,
            // operation transforms and work-hour notes from ds, parent tables before their
            // dependents.
            dac_morder.Da_Order.Update(newDs.mom_order);
            dac_morder.Da_OrderDetail.Update(ds.mom_orderdetail);
            dac_morder.Da_MOrder.Update(ds.mom_morder);
            dac_morder.Da_RemOrder.Update(ds.mom_remorder);
            dac_morder.Da_MoRmk.Update(ds.mom_mormk);
            dac_morder.Da_MoAllocate.Update(ds.mom_moallocate);
            dac_morder.Da_MoAllocateSub.Update(ds.mom_moallocatesub);


            V870.MO.DAC.DAC_MoRouting dac_routing = new V870.MO.DAC.DAC_MoRouting(m_conn, m_tran);
            // sfc_morouting goes before its inspection, detail, shift and resource tables.
            dac_routing.Da_MoRouting.Update(ds.sfc_morouting);
            dac_routing.Da_MoRoutingInsp.Update(ds.sfc_moroutinginsp);
            dac_routing.Da_MoRoutingDetail.Update(ds.sfc_moroutingdetail);
            dac_routing.Da_MoRoutingShift.Update(ds.sfc_moroutingshift);
            dac_routing.Da_MoRoutingRes.Update(ds.sfc_moroutingres);

            V870.MO.DAC.DAC_OpTransform dac_optransform = new V870.MO.DAC.DAC_OpTransform(m_conn, m_tran);
            dac_optransform.Da_OpTransform.Update(ds.sfc_optransform);

            V870.MO.DAC.DAC_WorkHrNote dac_whn = new V870.MO.DAC.DAC_WorkHrNote(m_conn, m_tran);
            // sfc_workhrnote goes before its sum, reason and detail tables.
            dac_whn.Da_WorkHrNote.Update(ds.sfc_workhrnote);
            dac_whn.Da_WorkHrNoteSum.Update(ds.sfc_workhrnotesum);
            dac_whn.Da_WorkHrNoteReason.Update(ds.sfc_workhrnotereason);
            dac_whn.Da_WorkHrNoteDetail.Update(ds.sfc_workhrnotedetail);
        }

        private int[] GetIntListBySqlCommand(SqlCommand cmd, ExecuteParameters paras)
        {
            // Collects column 0 of the result; a null list is passed on as null, and ToArray
            // throws InvalidCastException if any value is not an int, such as a bigint column read
            // as long.
            ArrayList al = _FillArrayUsingColumn(cmd, 0, paras);
            return al == null ? null : (int[])al.ToArray(typeof(int));
        }
        #endregion
    }
}
