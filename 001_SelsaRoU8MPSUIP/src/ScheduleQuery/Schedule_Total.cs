/*
 * Serves as the base for the planning-bucket summary grids, and passes the selected row and its
 * context on to a drill-down window. ParaSchema exposes the inherited parameter object as a
 * TotalQueryParaSchema. When a detail row is opened, ReadyEntryParas packs the header row, the
 * body view and the current row index into a new TotalQueryParaSchema. Code such as LoadBillData
 * and RepareHeadData in the opened view then reads the selected row from those values.
 */
using System;
using System.Collections;
using System.Resources;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.UIP;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
    /// <summary>
    /// 供需查询—计划时区部分总表
    /// </summary>
    public abstract class Schedule_Total : UIP_ScheduleQueryBase
    {
        public Schedule_Total() : base()
        {
        }

        protected internal TotalQueryParaSchema ParaSchema
        {
            get
            {
                // The cast throws InvalidCastException if _ParaSchema holds a different parameter
                // type.
                return (TotalQueryParaSchema)this._ParaSchema;
            }
            set
            {
                this._ParaSchema = value;
            }
        }

        /// <summary>
        /// 明细数据计数
        /// </summary>
        protected override int _DetailCount
        {
            // The count comes from the first body table, so BodyData must be loaded before this is
            // read.
            get { return this.BodyData.Tables[0].Rows.Count; }
        }

        /// <summary>
        /// 构造明细点开后打开另一窗体的所需的参数数据集
        /// </summary>
        protected override void ReadyEntryParas(Hashtable paraHt)
        {
            Hashtable ht;
            // A new parameter object is built rather than the current one being reused, and it
            // points at this window's header row and body view.
            TotalQueryParaSchema aboveTaskPara = new TotalQueryParaSchema();

            aboveTaskPara.AboveHeadRow = this.HeadRow;
            aboveTaskPara.ProjectItem = this.ParaSchema.ProjectItem;
            // The DefaultView is passed, so the opened view indexes rows in view order using
            // AboveDetailCurrentRowIndex.
            aboveTaskPara.AboveDetailData = this.BodyData.Tables[0].DefaultView;
            aboveTaskPara.AboveDetailCurrentRowIndex = this._CurrentDetailPropertyRow;
            aboveTaskPara.Version = this.ParaSchema.Version;
            aboveTaskPara.TimeBucketItem = this.ParaSchema.TimeBucketItem;
            aboveTaskPara.DataSortMgr = this.DataSortMgr;

            ht = aboveTaskPara.GetHashPara();
            foreach (object key in ht.Keys)
            {
                // Hashtable.Add throws on a duplicate key, so paraHt must not already contain any
                // key that GetHashPara returns.
                paraHt.Add(key, ht[key]);
            }
        }
    }
}
