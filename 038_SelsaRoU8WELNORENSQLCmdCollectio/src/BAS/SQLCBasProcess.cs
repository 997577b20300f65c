/*
 * Builds parameterized SqlCommand objects for base-data processing. They cover queue-table upserts
 * for parts and manufacturing order lines, stock and work-shift usage counts, calendar generation,
 * lead-time calculation and a workflow control check. Each protected factory method returns a
 * fresh command with its text and typed parameters but no connection, transaction or values, so a
 * caller must supply those before executing it. The methods share no state and can be called in
 * any order, and each call yields an independent command.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BAS
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using SelsaRo.U8.WELNOREN.DAC;

    /// <summary>
    /// Derives from SqlCmdCollection, and all factories are protected, so they are reached only
    /// through this class or a subclass.
    /// </summary>
    public class SQLCBasProcess : SqlCmdCollection
    {
        public SQLCBasProcess()
        {
        }


        protected System.Data.SqlClient.SqlCommand _newUpdSfcPart()
        {
            System.Data.SqlClient.SqlCommand command1 = null;
            command1 = new System.Data.SqlClient.SqlCommand("select PartId from sfc_quepart with (updlock) where PartId = @PartId ;if @@rowcount < 1 insert into sfc_quepart(PartId) select @PartId");
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int));
            return command1;
        }

        /// <summary>
        /// Same select-then-insert pattern as _newUpdSfcPart, applied to bom_quepart.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newUpdBomPart()
        {
            System.Data.SqlClient.SqlCommand command1 = null;
            command1 = new System.Data.SqlClient.SqlCommand("select PartId from bom_quepart with (updlock) where PartId = @PartId ;if @@rowcount < 1 insert into bom_quepart(PartId) select @PartId");
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int));
            return command1;
        }

        protected System.Data.SqlClient.SqlCommand _newUpdSfcMOrder()
        {
            System.Data.SqlClient.SqlCommand command1 = null;
            command1 = new System.Data.SqlClient.SqlCommand("select MoDId from sfc_quemorder with (updlock) where MoDId = @MoDId ;if @@rowcount < 1 insert into sfc_quemorder(MoDId) select @MoDId");
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int));
            return command1;
        }

        protected System.Data.SqlClient.SqlCommand _newGetCntByLotNo()
        {
            System.Data.SqlClient.SqlCommand command1 = null;
            command1 = new System.Data.SqlClient.SqlCommand("select count(1) from CurrentStock where cInvCode = @InvCode and cWhCode = @WhCode and (cBatch = @LotNo or @LotNo = '') and cFree1 = @Free1 and cFree2 = @Free2 and cFree3 = @Free3 and cFree4 = @Free4 and cFree5 = @Free5 and cFree6 = @Free6 and cFree7 = @Free7 and cFree8 = @Free8 and cFree9 = @Free9 and cFree10 = @Free10 ");
            // These NVarChar parameters are created without a size, so SqlClient infers the size
            // from each assigned value.
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WhCode", System.Data.SqlDbType.NVarChar));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LotNo", System.Data.SqlDbType.NVarChar));
            // The text also references @Free1 through @Free10, which are not added directly here.
            // Add_InvFree receives the command after the three fixed parameters, and every
            // placeholder must exist on the command before it runs.
            CommonCMDParameters.Add_InvFree(command1);
            return command1;
        }

        protected System.Data.SqlClient.SqlCommand _newGetWorkshiftCntByEQWork()
        {
            System.Data.SqlClient.SqlCommand command1 = null;
            command1 = new System.Data.SqlClient.SqlCommand("select count(1) from EQ_Work where cBC = @Code");
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar));
            return command1;
        }

        /// <summary>
        /// Same count against EQ_TroubleDetail, so a caller can check both tables for one code.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newGetWorkshiftCntByEQTrouble()
        {
            System.Data.SqlClient.SqlCommand command1 = null;
            command1 = new System.Data.SqlClient.SqlCommand("select count(1) from EQ_TroubleDetail where cBC = @Code");
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar));
            return command1;
        }

        protected System.Data.SqlClient.SqlCommand _newGenCalendarSeq()
        {
            System.Data.SqlClient.SqlCommand command1 = null;
            command1 = new System.Data.SqlClient.SqlCommand("exec Usp_MP_GenCalendarSeq");
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_id", System.Data.SqlDbType.Int));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_sdate", System.Data.SqlDbType.DateTime));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_edate", System.Data.SqlDbType.DateTime));
            return command1;
        }

        protected System.Data.SqlClient.SqlCommand _newGenCalendar()
        {
            System.Data.SqlClient.SqlCommand command1 = null;
            command1 = new System.Data.SqlClient.SqlCommand("exec Usp_MP_GenCalendar");
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@cAcc_Id", System.Data.SqlDbType.NVarChar));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_code", System.Data.SqlDbType.NVarChar));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_desc", System.Data.SqlDbType.NVarChar));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_sdate", System.Data.SqlDbType.DateTime));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_edate", System.Data.SqlDbType.DateTime));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_wkhours1", System.Data.SqlDbType.Decimal));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_wkhours2", System.Data.SqlDbType.Decimal));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_wkhours3", System.Data.SqlDbType.Decimal));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_wkhours4", System.Data.SqlDbType.Decimal));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_wkhours5", System.Data.SqlDbType.Decimal));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_wkhours6", System.Data.SqlDbType.Decimal));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_wkhours7", System.Data.SqlDbType.Decimal));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_replaceFlag", System.Data.SqlDbType.Bit));
            return command1;
        }


        /// <summary>
        /// Takes no parameters; the returned command only names the lead-time procedure.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newAccuLeadTimeProcess()
        {
            return new System.Data.SqlClient.SqlCommand("exec Usp_MP_CalLeadTime");
        }


        /// <summary>
        /// Asks the workflow procedure whether a business object and event are flow-controlled for
        /// a given year and account. String sizes are fixed at 40, 40 and 3 characters, so
        /// SqlClient truncates longer values when sending them.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newControlByWF()
        {
            System.Data.SqlClient.SqlCommand command1 = new System.Data.SqlClient.SqlCommand("Exec usp_WF_IsFlowControlled");
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@cBizObjectId", System.Data.SqlDbType.NVarChar, 40));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@cBizEventId", System.Data.SqlDbType.NVarChar, 40));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@iYear", System.Data.SqlDbType.SmallInt));
            command1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@cAcc_Id", System.Data.SqlDbType.NVarChar, 3));
            // @bControlled is marked Output, so the caller reads its Value from the command's
            // parameter collection after execution instead of supplying it.
            System.Data.SqlClient.SqlParameter parameter1 = command1.Parameters.Add("@bControlled", System.Data.SqlDbType.Bit);
            parameter1.Direction = System.Data.ParameterDirection.Output;
            return command1;
        }
    }
}
