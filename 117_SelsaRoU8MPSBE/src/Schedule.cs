/*
 * Wraps a schedule dataset as an archive entity whose child collection, ScheduleItems, is built
 * from the Schedule table sorted by part, demand date and demand type. The system date and minimum
 * system date are each fetched on first read and then cached.
 */
using System;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.Framework.BE;
using System.Data;

namespace SelsaRo.U8.MPS.BE
{
    /*作业调度--不需要处理时间，单位，数量*/
    public class Schedule : SelsaRo.U8.WELNOREN.BE.BEArchive
    {
        private ScheduleDs __dataSet;
        public Schedule(ScheduleDs doObj)
            : base("Schedule", doObj)
        {
            this.__dataSet = doObj;
            this._Init(null);
        }

        private DateTime _sysDate;
        public DateTime SystemDate
        {
            get
            {
                // MinValue means the date has not been fetched yet. The first read asks the
                // server, and later reads reuse that value.
                if (_sysDate == DateTime.MinValue)
                {

                    _sysDate =SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                }
                return _sysDate;
            }
        }

        private DateTime _minSystemDate;
        public DateTime MinSystemDate
        {
            get
            {
                // Read from the application's date settings and cached; if the setting is itself
                // MinValue, it is read again on every access.
                if (_minSystemDate == DateTime.MinValue)
                {

                    _minSystemDate = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                }
                return _minSystemDate;
            }
        }

        #region 子表
        public ScheduleItemCollection ScheduleItems
        {
            get
            {
                // Created on first access and reused afterwards.
                ScheduleItemCollection coll = this._GetInnerDataItem("ScheduleItems") as ScheduleItemCollection;
                if (object.Equals(coll, null))
                {
                    coll = this._CreateInnerDataItem("ScheduleItems") as ScheduleItemCollection;
                }
                return coll;
            }
        }

        private void __PrepareInnerItemDataSource_ScheduleItems(out object objName, out System.Data.DataView dv, out object[] param)
        {
            DataTable table = __dataSet.Tables["Schedule"];
            // Takes the current rows of the Schedule table with no row filter, sorted by PartId,
            // DemDate and then DemType; param is a one-element array whose entry is left null.
            dv = new DataView(table, "", "PartId , DemDate, DemType ASC", DataViewRowState.CurrentRows);
            objName = "ScheduleItems";
            param = new object[1];
        }

        #endregion
    }
}
