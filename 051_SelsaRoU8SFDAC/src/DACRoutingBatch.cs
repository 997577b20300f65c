/*
 * Runs batch operations on routings. GetPRoutings turns a Hashtable of range arrays into a fixed
 * parameter list and fills a Data table. ChangeRoutingStatus moves one routing between statuses,
 * stamping the current user and operation date. Both go through inherited DACObject helpers with
 * statements under SF/SQLCRoutingBatch.
 */
using System;
using System.Data;
using SelsaRo.U8;

using System.Collections;

using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    public class DACRoutingBatch : DACObject
    {
        public DACRoutingBatch() : base() { }

        /// <summary>
        /// Every key must be present with an array long enough for the indexes used. InvCode,
        /// RType, Version, EffDate and IdentCode need two entries each, sInvFree and eInvFree ten
        /// each, and Status three. A missing key or a short array throws before any query runs.
        /// </summary>
        public int GetPRoutings(DataSet ds, Hashtable con)
        {
            string[] InvCode = (string[])con["InvCode"];
            string[] Free = (string[])con["sInvFree"];
            string[] Free2 = (string[])con["eInvFree"];
            int[] RType = (int[])con["RType"];
            int[] Version = (int[])con["Version"];
            DateTime[] EffDate = (DateTime[])con["EffDate"];
            string[] IdentCode = (string[])con["IdentCode"];
            int[] Status = (int[])con["Status"];
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@SInvCode", InvCode[0]);
            paras.Add("@EInvCode", InvCode[1]);
            // Free and Free2 are read in step. Free[0] and Free2[0] become @SFree1 and @EFree1,
            // and so on up to Free[9] and Free2[9] for @SFree10 and @EFree10.
            paras.Add("@SFree1", Free[0]);
            paras.Add("@EFree1", Free2[0]);
            paras.Add("@SFree2", Free[1]);
            paras.Add("@EFree2", Free2[1]);
            paras.Add("@SFree3", Free[2]);
            paras.Add("@EFree3", Free2[2]);
            paras.Add("@SFree4", Free[3]);
            paras.Add("@EFree4", Free2[3]);
            paras.Add("@SFree5", Free[4]);
            paras.Add("@EFree5", Free2[4]);
            paras.Add("@SFree6", Free[5]);
            paras.Add("@EFree6", Free2[5]);
            paras.Add("@SFree7", Free[6]);
            paras.Add("@EFree7", Free2[6]);
            paras.Add("@SFree8", Free[7]);
            paras.Add("@EFree8", Free2[7]);
            paras.Add("@SFree9", Free[8]);
            paras.Add("@EFree9", Free2[8]);
            paras.Add("@SFree10", Free[9]);
            paras.Add("@EFree10", Free2[9]);
            paras.Add("@PRType", RType[0]);
            paras.Add("@SRType", RType[1]);
            paras.Add("@SVersion", Version[0]);
            paras.Add("@EVersion", Version[1]);
            paras.Add("@SVersionEffDate", EffDate[0]);
            paras.Add("@EVersionEffDate", EffDate[1]);
            paras.Add("@SIdentCode", IdentCode[0]);
            paras.Add("@EIdentCode", IdentCode[1]);
            // The three Status entries are passed as three separate values, not as a start/end
            // range like the other pairs.
            paras.Add("@StatusNA", Status[0]);
            paras.Add("@StatusOP", Status[1]);
            paras.Add("@StatusCL", Status[2]);
            return this._Fill(ds, "Data", "SF", "SQLCRoutingBatch", "GetPRoutings", EnumSqlFunctionType.SQLStatement, paras);
        }

        /// <summary>
        /// 修改工艺路线的状态
        /// </summary>
        /// <param name="routingId">工艺路线Id</param>
        /// <param name="newStatus">新状态</param>
        public bool ChangeRoutingStatus(int routingId, int newStatus)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@RoutingId", routingId);
            // The user id and operation date come from the shared context, so every branch below
            // sends the same modifier stamp.
            paras.Add("@ModifyUser", this._ContextHelper.UserId);
            paras.Add("@ModifyDate", this._ContextHelper.OperDate);
            object result;
            // Values 1 and 2 share one statement with the status pair swapped: 1 sends @OrgStatus
            // 1 and @NewStatus 3, and 2 sends @OrgStatus 3 and @NewStatus 1. Value 3 uses its own
            // statement. Any other value uses the remaining statement, which gets no status
            // parameters.
            switch (newStatus)
            {
                case 1:
                    paras.Add("@NewStatus", 3);
                    paras.Add("@OrgStatus", 1);
                    result = this._ExecuteNonQuery("SF", "SQLCRoutingBatch", "ChangeRoutingStatusNAOP", paras);
                    break;
                case 2:                 
                    paras.Add("@NewStatus", 1);
                    paras.Add("@OrgStatus", 3);
                    result = this._ExecuteNonQuery("SF", "SQLCRoutingBatch", "ChangeRoutingStatusNAOP", paras);
                    break;
                case 3:                    
                    result = this._ExecuteNonQuery("SF", "SQLCRoutingBatch", "ChangeRoutingStatusNAOPToCL", paras);
                    break;
                default:                   
                    result = this._ExecuteNonQuery("SF", "SQLCRoutingBatch", "ChangeRoutingStatusCLToNAOP", paras);
                    break;
            }
            // Success means the reported row count is at least one. A null result and a count of
            // zero both give false.
            if (object.Equals(result, null))
            {
                return false;
            }
            else
            {
                if ((int)result >= 1)
                    return true;
                else
                    return false;
            }

        }
    }
}
