/*
 * Overrides bill loading for the detail part query so that the body is one part's schedule,
 * limited to the date window of the detail row selected above. The head row passes through from
 * the parameter schema unchanged. The body comes from the normal or the temporary schedule, chosen
 * by the schema's version.
 */
using System;
using SelsaRo.U8.MPS.UIP.ScheduleQuery;
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.BFDispatcher;
namespace SelsaRo.U8.MPS.UIP
{
    public class MP04011_Detail : Schedule_DetailPartQuery
    {
        public MP04011_Detail()
        {
        }
        protected override void LoadBillData(out System.Data.DataRow headRow, out System.Data.DataSet bodyDs)
        {
            // The row at the current index of the data above supplies the StartDate and EndDate
            // that bound the query.
            DataRow DetailRow = ParaSchema.AboveDetailData[ParaSchema.AboveDetailCurrentRowIndex].Row;
            Hashtable param = new Hashtable();
            param.Add("Version", ParaSchema.Version);
            // These are unboxing casts, so each column must hold exactly the cast type; a DBNull
            // value throws InvalidCastException.
            param.Add("PartId", (int)ParaSchema.AboveHeadRow["PartId"]);
            byte SoType = Convert.ToByte(ParaSchema.AboveHeadRow["SoType"]);
            param.Add("SoType", SoType);
            param.Add("SoDId", (int)ParaSchema.AboveHeadRow["SoDId"]);
            param.Add("Police", (string)ParaSchema.AboveHeadRow["Police"]);
            param.Add("ProjectId", ParaSchema.ProjectItem.ProjectId);
            param.Add("ExclusiveFlag", (bool)ParaSchema.AboveHeadRow["ExclusiveFlag"]);
            param.Add("StartDate", (DateTime)DetailRow["StartDate"]);
            param.Add("EndDate", (DateTime)DetailRow["EndDate"]);
            ScheduleDs retDs = null;
            switch (ParaSchema.Version)
            {
                case EnumScheduleVersion.NormalSchedule:
                    retDs = MPSExecutor.BFSchedule_LoadByPartId(param, this);
                    break;
                case EnumScheduleVersion.TempSchedule:
                    retDs = MPSExecutor.BFScheduleBak_LoadByPartId(param, this);
                    break;
                // For any other version retDs stays null, so bodyDs is returned as null.
                default:
                    break;
            }
            bodyDs = retDs;
            headRow = ParaSchema.AboveHeadRow;
        }
    }
}
