/*
 * Loads the schedule of one part for the drill-down. The row comes from the list view and index
 * handed over by the caller, and the order line and version decide what is fetched. The first Part
 * row becomes the head and the whole set becomes the body.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
    public class Schedule_DetailPartQuery : Schedule_DetailPart
    {
        internal Schedule_DetailPartQuery()
        {
        }

        protected override void LoadBillData(out DataRow headRow, out DataSet bodyDs)
        {
            DataRow dr = ParaSchema.AboveDetailData[ParaSchema.AboveDetailCurrentRowIndex].Row;
            Hashtable para = new Hashtable();

            para.Add("Version", ParaSchema.Version);
            para.Add("PartId", (int)dr["PartId"]);
            para.Add("SoType", Convert.ToByte(dr["SoType"]));
            // "PE" sends line id 0, and "LP" sends the row's line id, or 0 when it is null. Any
            // other value sends no SoDId key.
            if (dr["Police"].ToString() == "PE")
            {
                para.Add("SoDId", 0);
            }
            else if (dr["Police"].ToString() == "LP")
            {
                if (dr.IsNull("SoDId"))
                {
                    para.Add("SoDId", 0);
                }
                else
                {
                    para.Add("SoDId", (int)dr["SoDId"]);
                }
            }
            para.Add("ProjectId", ParaSchema.ProjectItem.ProjectId);

            ScheduleDs souceData = null;

            // SCH loads the current schedule and BAK the backup copy.
            switch (ParaSchema.Version)
            {
                case EnumScheduleVersion.SCH:
                    {
                        souceData = MPSExecutor.BFSchedule_LoadByPartId(para, this);
                        break;
                    }
                case EnumScheduleVersion.BAK:
                    {
                        souceData = MPSExecutor.BFScheduleBak_LoadByPartId(para, this);
                        break;
                    }
            }

            // Without a Part table or rows the head is null, but the body is still returned.
            if (souceData.Tables.Contains("Part") && souceData.Tables["Part"].Rows.Count > 0)
            {
                headRow = souceData.Tables["Part"].Rows[0];
            }
            else
            {
                headRow = null;
            }

            bodyDs = souceData;
        }
    }
}
