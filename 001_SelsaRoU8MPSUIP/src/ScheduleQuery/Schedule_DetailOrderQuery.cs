/*
 * Loads schedule data for the order selected in the upper detail grid. It builds a key from that
 * row's SoType and SoCode plus the project's plan type and ProjectId. It then loads through
 * MPSExecutor from either the formal or the backup schedule, depending on ParaSchema.Version. The
 * selected row itself becomes the head row.
 */
using System;

using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using System.Collections;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using System.Data;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery {
	public class Schedule_DetailOrderQuery : Schedule_DetailOrder {

        internal Schedule_DetailOrderQuery() { }
		 
        protected override void LoadBillData(out DataRow headRow, out DataSet bodyDs)
        {
            Hashtable loadKey = new Hashtable();
            // The row is taken from the upper grid at its current row index, so this depends on a
            // row being selected there.
            DataRow AboveRow = ParaSchema.AboveDetailData[ParaSchema.AboveDetailCurrentRowIndex].Row;
            loadKey.Add(EnumScheduleHead.SoType, Convert.ToByte(AboveRow[EnumScheduleHead.SoType]));
            loadKey.Add(EnumScheduleHead.SoCode, (string)AboveRow[EnumScheduleHead.SoCode]);
            loadKey.Add(EnumScheduleHead.MpsFlag, (byte)ParaSchema.ProjectItem.PlanType);
            loadKey.Add(EnumScheduleHead.ProjectId, ParaSchema.ProjectItem.ProjectId);
            ScheduleDs scheduleDs=null;
            // A version other than 正式版 or 备份版 leaves scheduleDs null, so bodyDs comes back null.
            switch (ParaSchema.Version)
            {
                case EnumScheduleVersion.正式版:
                    scheduleDs = MPSExecutor.BFSchedule_LoadBySoCode(loadKey, this);
                    break;
                case EnumScheduleVersion.备份版:
                    scheduleDs = MPSExecutor.BFScheduleBak_LoadBySoCode(loadKey, this);
                    break;
                default:
                    break;
            }

            
            // No separate head is loaded: the selected upper row is returned as the head row.
            headRow = AboveRow;
            bodyDs = scheduleDs;
        }
	}
}
