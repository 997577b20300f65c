/*
 * Loads the detail rows for the total-table drill-down. MP04002_Total reuses the total order query
 * unchanged. MP04002_Total_Detail builds a query from the above grid's head row, its selected
 * detail row and the project settings. It then chooses the prototype or the backup schedule loader
 * by version. It returns the above head row as the head.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using SelsaRo.U8.Framework.BizBase;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.MPS.UIP.ScheduleQuery;
using System.Collections;

namespace SelsaRo.U8.MPS.UIP
{
    public class MP04002_Total : Schedule_TotalOrderQuery { }

    ///<summary>
    ///总表明细查询 
    ///</summary>
    public class MP04002_Total_Detail : Schedule_DetailOrderQuery
    {
        protected override void LoadBillData(out DataRow headRow, out DataSet bodyDs)
        {
            Hashtable querycond = new Hashtable();
            // The StartDate and EndDate filters come from the selected row of the above detail
            // grid, so each drill-down covers only that row's period.
            DataRow row = this.ParaSchema.AboveDetailData[this.ParaSchema.AboveDetailCurrentRowIndex].Row;
            querycond.Add("SoType", Convert.ToByte(this.ParaSchema.AboveHeadRow["SoType"]));
            querycond.Add("SoCode", (string)this.ParaSchema.AboveHeadRow["SoCode"]);
            querycond.Add("MpsFlag", (byte)(int)this.ParaSchema.ProjectItem.PlanType);
            querycond.Add("ProjectId", this.ParaSchema.ProjectItem.ProjectId);
            querycond.Add("StartDate", (DateTime)row["StartDate"]);
            querycond.Add("EndDate", (DateTime)row["EndDate"]);
            ScheduleDs item = null;

            // A version other than Proto or Backup leaves item null, so bodyDs comes back null.
            switch (this.ParaSchema.Version)
            {
                case EnumScheduleVersion.Proto:
                    item = MPSExecutor.BFSchedule_LoadBySoCode(querycond, this);
                    break;

                case EnumScheduleVersion.Backup:
                    item = MPSExecutor.BFScheduleBak_LoadBySoCode(querycond, this);
                    break;
            }
            headRow = this.ParaSchema.AboveHeadRow;
            bodyDs = item;
        }
    }
}
