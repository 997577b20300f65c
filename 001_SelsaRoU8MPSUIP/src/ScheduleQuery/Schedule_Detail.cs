/*
 * Abstract base for schedule detail views. RepareBill wraps the loaded body dataset in a Schedule.
 * ReadyEntryParas packs the head row, the schedule items and the selected row into a
 * DetailQueryParaSchema, so the next view can page through them. Subclasses supply LoadBillData,
 * which the base class calls before RepareBill.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.UIP;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
    public abstract class Schedule_Detail : UIP_ScheduleQueryBase
    {
        private DataRow __SchQueryRow;
        private Schedule __sch;

        #region 构造函数
        public Schedule_Detail()
            : base()
        {

        }
        #endregion

        #region 属性访问器

        protected internal DetailQueryParaSchema ParaSchema
        {
            get
            {
                // The cast throws if _ParaSchema holds a different ParaSchemaBase subtype.
                return (DetailQueryParaSchema)this._ParaSchema;
            }

            set
            {
                this._ParaSchema = value;
            }
        }

        protected DataRow SchQueryRow
        {
            get
            {
                return __SchQueryRow;
            }
            set
            {
                __SchQueryRow = value;
            }
        }

        public Schedule SchOrder
        {
            get { return __sch; }
            set { __sch = value; }

        }

        protected override int _DetailCount
        {
            get
            {
                // Valid only after RepareBill has created __sch.
                return SchOrder.ScheduleItems.Count;
            }
        }

        #endregion

        #region 模板方法


        protected override void ReadyEntryParas(Hashtable paraHt)
        {

            DetailQueryParaSchema dataPara = new DetailQueryParaSchema();
            dataPara.AboveHeadRow = HeadRow;
            dataPara.ProjectItem = this.ParaSchema.ProjectItem;
            // The DataView and row index let the receiving view step through these items.
            // GetEntryData sets _CurrentDetailPropertyRow just before calling this method.
            dataPara.AboveDetailData = __sch.ScheduleItems.DataView;
            dataPara.AboveDetailCurrentRowIndex = _CurrentDetailPropertyRow;
            dataPara.Version = this.ParaSchema.Version;
            dataPara.DataSortMgr = this.DataSortMgr;
            // 以上为传入明细的参数

            Hashtable ht = dataPara.GetHashPara();
            foreach (object key in ht.Keys)
            {
                // Add throws ArgumentException if a key is already in paraHt.
                paraHt.Add(key, ht[key]);
            }
        }

        protected override void RepareBill()
        {
            ScheduleDs ds;
            // Without body data, an empty ScheduleDs is used, so Schedule is never built from
            // null.
            if (BodyData == null)
            {
                ds = new ScheduleDs();
            }
            else
            {
                ds = (ScheduleDs)BodyData;
            }

            // A null head row leaves the previous SchQueryRow in place.
            if (HeadRow != null)
            {
                SchQueryRow = HeadRow;
            }

            __sch = new Schedule(ds);
        }

        #endregion
    }
}
