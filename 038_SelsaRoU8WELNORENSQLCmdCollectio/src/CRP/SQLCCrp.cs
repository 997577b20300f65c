/*
 * Builds parameterized SqlCommand objects for a set of capacity queries. Each protected factory
 * returns a new command. Most run a stored procedure through an Exec text, and the OpSeq factory
 * carries an inline UNION query instead. No command gets a connection, transaction or parameter
 * values here, so the caller must set all of them before executing. Every call makes a fresh
 * command, so no state is shared between the factories. Nothing in this class runs a query or
 * reads results.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.CRP
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using SelsaRo.U8.WELNOREN.DAC;

    /// <summary>
    /// Adds only command factories to SqlCmdCollection and declares no fields of its own.
    /// </summary>
    public class SQLCCrp : SqlCmdCollection
    {
        protected SqlCommand _newDefaultSelectCP02002()
        {
            SqlCommand command = new SqlCommand("Exec Usp_CP_CP02002 @SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@ResStatus");
            command.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@SResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@EResCode", SqlDbType.NVarChar, 6));
            // @ResType, @OrderSel and @ResStatus are plain integers, and what each value selects
            // is decided inside the procedure.
            command.Parameters.Add(new SqlParameter("@ResType", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@OrderSel", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@ResStatus", SqlDbType.Int, 4));
            // The caller owns the returned command, and SqlCommand is IDisposable.
            return command;
        }

        /// <summary>
        /// This command has the same seven parameters, types and order as the CP02002 command, and
        /// only the procedure name differs. A change to one list does not carry over to the other.
        /// </summary>
        protected SqlCommand _newDefaultSelectCP03002()
        {
            SqlCommand command = new SqlCommand("Exec Usp_CP_CP03002 @SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@ResStatus");
            command.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@SResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@EResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@ResType", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@OrderSel", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@ResStatus", SqlDbType.Int, 4));
            return command;
        }

        /// <summary>
        /// This calls Usp_CP_CP03003 with the same parameter list as the CP02002 and CP03002
        /// commands.
        /// </summary>
        protected SqlCommand _newDefaultSelectCP03003()
        {
            SqlCommand command = new SqlCommand("Exec Usp_CP_CP03003 @SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@ResStatus");
            command.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@SResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@EResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@ResType", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@OrderSel", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@ResStatus", SqlDbType.Int, 4));
            return command;
        }

        protected SqlCommand _newDefaultSelectCP04002()
        {
            SqlCommand command = new SqlCommand("Exec Usp_CP_CP04002 @SWcCode,@EWcCode,@SResCode,@EResCode,@TbCode,@SDate,@EDate");
            command.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@SResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@EResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@TbCode", SqlDbType.NVarChar, 4));
            command.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 8));
            command.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 8));
            return command;
        }

        protected SqlCommand _newDefaultSelectCP04002Data()
        {
            SqlCommand command = new SqlCommand("Exec Usp_CP_CP04002Data @WcCode,@ResCode,@TbCode,@SDate,@EDate");
            command.Parameters.Add(new SqlParameter("@WcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@ResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@TbCode", SqlDbType.NVarChar, 4));
            command.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 8));
            command.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 8));
            return command;
        }

        protected SqlCommand _newDefaultSelectCP04002Detail()
        {
            // Same five parameters in the same order as the Data command, sent to a different
            // procedure.
            SqlCommand command = new SqlCommand("Exec Usp_CP_CP04002Detail @WcCode,@ResCode,@TbCode,@SDate,@EDate");
            command.Parameters.Add(new SqlParameter("@WcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@ResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@TbCode", SqlDbType.NVarChar, 4));
            command.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 8));
            command.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 8));
            return command;
        }

        protected SqlCommand _newDefaultSelectCP04002_OpSeq()
        {
            // The first branch returns each routing operation of order @MoDId that has a
            // crp_resload row with DocType 5 for that OpSeq, linked to resource @ResCode and work
            // center @WcCode. The second branch returns the operations with no such row, with
            // WorkHour 0, so each operation of the order appears. Several matching load rows for
            // one OpSeq give one row each. UndoQty is the order Qty less QualifiedQty, so 100 and
            // 30 give 70. ResCode and ResName come back empty.
            SqlCommand command = new SqlCommand("select h.MoRoutingId,d.MoRoutingDId,d.OpSeq,OpDescription=d.description,d.StartDate,d.DueDate,UndoQty = m.Qty - d.QualifiedQty,WorkHour=case when coalesce(w.wcid,0) = 0 or coalesce(s.resid,0) = 0 or coalesce(p.docdid,0)=0 then 0 else coalesce(p.WorkHour,0) end,ResCode='',ResName=''  from sfc_morouting h inner join sfc_moroutingdetail d on  h.MoRoutingId = d.MoRoutingId   inner join mom_orderdetail m on m.MoDId = @MoDId    inner  join crp_resload p  on p.DocType = 5 and p.DocDId = @MoDId and p.OpSeq = d.OpSeq   inner join sfc_resource s on s.ResId = p.ResId and s.ResCode = @ResCode   inner join sfc_workcenter w  on w.WcId = p.WcId and w.WcCode = @WcCode  where h.MoDId = @MoDId   union all select h.MoRoutingId,d.MoRoutingDId,d.OpSeq,OpDescription=d.description,d.StartDate,d.DueDate,UndoQty = m.Qty - d.QualifiedQty,0,ResCode='',ResName=''  from sfc_morouting h inner join sfc_moroutingdetail d on  h.MoRoutingId = d.MoRoutingId    inner join mom_orderdetail m on m.MoDId = @MoDId    where h.MoDId = @MoDId and not exists(select 1 from crp_resload p ,sfc_resource s ,sfc_workcenter w where p.DocType = 5 and p.DocDId = @MoDId and p.OpSeq = d.OpSeq and s.ResId = p.ResId and s.ResCode = @ResCode and w.WcId = p.WcId and w.WcCode = @WcCode)  order by d.OpSeq,d.description ");
            // @MoDId occurs several times in the text, and this one named parameter fills every
            // occurrence. The size 10 does not limit an Int.
            command.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@WcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@ResCode", SqlDbType.NVarChar, 6));
            return command;
        }

        protected SqlCommand _newDefaultSelectCP04003()
        {
            SqlCommand command = new SqlCommand("Exec Usp_CP_CP04003 @SDate,@EDate,@Sel,@TbCode,@SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@ResStatus");
            command.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 8));
            command.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 8));
            command.Parameters.Add(new SqlParameter("@Sel", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@TbCode", SqlDbType.NVarChar, 4));
            command.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@SResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@EResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@ResType", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@OrderSel", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@ResStatus", SqlDbType.Int, 4));
            return command;
        }

        protected SqlCommand _newDefaultSelectCP04004()
        {
            SqlCommand command = new SqlCommand("Exec Usp_CP_CP04004 @SDate,@EDate,@Sel,@TbCode,@SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@MoStatus,@ResStatus");
            command.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 8));
            command.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 8));
            command.Parameters.Add(new SqlParameter("@Sel", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@TbCode", SqlDbType.NVarChar, 4));
            command.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@SResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@EResCode", SqlDbType.NVarChar, 6));
            command.Parameters.Add(new SqlParameter("@ResType", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@OrderSel", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@MoStatus", SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@ResStatus", SqlDbType.Int, 4));
            return command;
        }
    }
}
