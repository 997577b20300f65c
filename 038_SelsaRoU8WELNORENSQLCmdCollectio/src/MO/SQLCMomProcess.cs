/*
 * Each protected _new method builds and returns a new SqlCommand with no connection, holding its
 * text and named, typed parameters; the caller sets the values and runs it. There are three kinds:
 * plain statements on the order tables, exec texts naming Usp_MO_ or Usp_EX_ procedures, and texts
 * rebuilt per call from the control parameter "Ids" through __IdList. Batch work relies on session
 * temporary tables, so the drop, create, insert, process, load and drop commands must run on one
 * connection in that order. __AddRangeFilter and __AddSeqFilter give both screen-data commands the
 * same filter parameters.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MO
{
    /// <summary>
    /// The commands of the order processing (DACMomProcess): audit, close, delete and their
    /// batches, quantities written back, allocations generated, orders generated from sales
    /// orders, the process screens' data, the variation log. The processes the database does
    /// itself are its procedures (exec Usp_MO_...); a batch works on the temporary table
    /// #tmp_procmodid of the connection.
    /// </summary>
    [Serializable]
    public class SQLCMomProcess : SqlCmdCollection
    {
        /// <summary>
        /// The ids a caller hands in the control parameter "Ids" as a list "(5,7)", each as a
        /// parameter of the command: the text "(@Id0, @Id1)".
        /// </summary>
        private static string __IdList(SqlCommand sp, Hashtable controlParams)
        {
            // A null table, or an "Ids" entry that is missing or not a string, gives null; the ??
            // below turns that into an empty list.
            string list = controlParams == null ? null : controlParams["Ids"] as string;
            ArrayList names = new ArrayList();
            // After trimming, leading "(" and trailing ")" characters are removed: "(5,7)" becomes
            // "5,7" and splits into "5" and "7".
            foreach (string id in (list ?? "").Trim().TrimStart('(').TrimEnd(')').Split(','))
            {
                // Blank pieces, as in "5,,7" or an empty list, are skipped, so the names stay
                // consecutive.
                if (id.Trim().Length == 0) continue;
                // Names are numbered by the count of ids accepted so far, so "5,,7" still yields
                // @Id0 and @Id1.
                string name = "@Id" + names.Count;
                // Each id must parse as an int. Text such as "5a" throws FormatException and
                // leaves the parameters added so far on the command. The value is set on the
                // parameter that Add returns.
                sp.Parameters.Add(new SqlParameter(name, SqlDbType.Int, 4)).Value = int.Parse(id.Trim());
                names.Add(name);
            }
            // With no ids the list is "(NULL)". "MoDId in (NULL)" matches no row, so an empty
            // selection runs but returns or changes nothing.
            if (names.Count == 0) names.Add("NULL");
            // Example: "(5,7)" returns "(@Id0, @Id1)" and puts @Id0 = 5 and @Id1 = 7 on the
            // command. The names restart at @Id0 on every call, so a command may go through this
            // method only once; a second call would add @Id0 again.
            return "(" + string.Join(", ", (string[])names.ToArray(typeof(string))) + ")";
        }

        protected SqlCommand _newGetSoIdBySoDId()
        {
            // Maps a sales order detail id (iSOsID) to its header ID, which is the kind of id
            // _newSOTOWriteBackUfts_SO takes in "Ids".
            SqlCommand sp = new SqlCommand("select ID from SO_SODetails where iSOsID = @SoDId");
            sp.Parameters.Add(new SqlParameter("@SoDId", SqlDbType.Int, 4));
            return sp;
        }

        protected SqlCommand _newUpdSfcFlag()
        {
            // Parameters are bound by name, so their order in the collection need not follow the
            // text.
            SqlCommand sp = new SqlCommand("update mom_orderdetail set SfcFlag = @FlagVal where MoDId = @MoDId");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@FlagVal", SqlDbType.Int, 4));
            return sp;
        }

        protected SqlCommand _newUpdQcFlag()
        {
            SqlCommand sp = new SqlCommand("update mom_orderdetail set QcFlag = @Flag where MoDId = @MoDId");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Flag", SqlDbType.Int, 4));
            return sp;
        }

        protected SqlCommand _newDelMoallocateByMoDId()
        {
            // The two statements in one text share @MoDId; the line's sub rows are deleted first,
            // then its allocations.
            SqlCommand sp = new SqlCommand("delete from mom_moallocatesub where MoDId = @MoDId" + Environment.NewLine
                + "delete from mom_moallocate where MoDId = @MoDId");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>The number of things that keep an audited line from being taken back: reported, received or issued quantities, or operations in shop floor control.</summary>
        protected SqlCommand _newMOUnReleaseEnable()
        {
            // Zero means the audit can be taken back. A line that does not exist also gives zero,
            // so this query does not check that the line exists.
            SqlCommand sp = new SqlCommand("select count(1) from mom_orderdetail d where d.MoDId = @MoDId" + Environment.NewLine
                + " and (d.DeclaredQty > 0 or d.QualifiedInQty > 0 or d.SfcFlag = 1" + Environment.NewLine
                + " or exists(select 1 from mom_moallocate a where a.MoDId = d.MoDId and a.IssQty > 0))");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>
        /// The components of an order line follow its changed quantity: each allocation's quantity
        /// by the ratio of the new to the old quantity, at the main and auxiliary scale.
        /// </summary>
        protected SqlCommand _newUpdComponentQty()
        {
            // In SQL Server the right-hand sides of an update read the row's old values, so AuxQty
            // comes from the old Qty times the ratio, not from the rounded new Qty. Example: Qty
            // 10, @OldQty 5, @NewQty 8 and @Scale 2 give Qty 16.00; with ChangeRate 4, AuxQty
            // becomes 4 rounded at @AuxScale.
            SqlCommand sp = new SqlCommand("update mom_moallocate set Qty = round(Qty * @NewQty / @OldQty, @Scale)," + Environment.NewLine
                + " AuxQty = case when ChangeRate is null or ChangeRate = 0 then AuxQty else round(Qty * @NewQty / @OldQty / ChangeRate, @AuxScale) end" + Environment.NewLine
                + " where MoDId = @MoDId and @OldQty <> 0");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@NewQty", SqlDbType.Decimal, 17));
            sp.Parameters.Add(new SqlParameter("@OldQty", SqlDbType.Decimal, 17));
            sp.Parameters.Add(new SqlParameter("@Scale", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@AuxScale", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>The export module's write-back to an export order line of what an order took (OrderWriteBackSrv): the line's new timestamp, or a message of refusal.</summary>
        protected SqlCommand _newSoToMoWriteBackEx()
        {
            SqlCommand sp = new SqlCommand("exec Usp_EX_SoToMoWriteBack");
            sp.Parameters.Add(new SqlParameter("@Operation", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@VouchType", SqlDbType.NVarChar, 10));
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Qty", SqlDbType.Decimal, 17));
            sp.Parameters.Add(new SqlParameter("@SoId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@User", SqlDbType.NVarChar, 60));
            // @Ufts and @ErrMsg are InputOutput, and the caller reads them after execution. The
            // declared Size, 30 and 4000 characters, caps what each can return.
            sp.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.NVarChar, 30)).Direction = ParameterDirection.InputOutput;
            sp.Parameters.Add(new SqlParameter("@ErrMsg", SqlDbType.NVarChar, 4000)).Direction = ParameterDirection.InputOutput;
            return sp;
        }

        protected SqlCommand _newUpdDocNo()
        {
            // Rewrites the code of the whole order header, so every line of that order shows the
            // new MoCode in the screen queries.
            SqlCommand sp = new SqlCommand("update mom_order set MoCode = @MoCode where MoId = @MoId");
            sp.Parameters.Add(new SqlParameter("@MoId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@MoCode", SqlDbType.NVarChar, 30));
            return sp;
        }

        /// <summary>Whether the warehouse of an allocation keeps stock on behalf of others (0 when it has none).</summary>
        protected SqlCommand _newGetSTFlag()
        {
            // The inner joins return no row when the allocation or its warehouse is not found, so
            // ExecuteScalar then gives null rather than 0. A warehouse whose bProxyWh is null
            // gives 0 through coalesce.
            SqlCommand sp = new SqlCommand("select coalesce(w.bProxyWh, 0) from mom_moallocate a inner join warehouse w on w.cWhCode = a.WhCode where a.AllocateId = @AllocateId");
            sp.Parameters.Add(new SqlParameter("@AllocateId", SqlDbType.Int, 4));
            return sp;
        }

        protected SqlCommand _newDeleteATPDetail()
        {
            // Removes the availability rows stored under one Guid, the key under which the ATP
            // commands keep their results.
            SqlCommand sp = new SqlCommand("delete from mom_atpdetail where Guid = @Guid");
            // The Guid is text of up to 40 characters, the same size the ATP commands declare.
            sp.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            return sp;
        }

        /// <summary>The net demand rows that an assemble-to-order change consumes are written back with their consumed quantity.</summary>
        protected SqlCommand _newATONetDemandSave()
        {
            // Every row written gets ModifyFlag 1 along with its new CrdQty. CommonCMDParameters
            // decides how the two parameters get their values.
            SqlCommand sp = new SqlCommand("update mps_netdemand set CrdQty = @CrdQty, ModifyFlag = 1 where DemandId = @DemandId");
            CommonCMDParameters.Add_PersistParam(sp, "CrdQty", SqlDbType.Decimal, 17);
            CommonCMDParameters.Add_PersistParam_Original(sp, "DemandId", SqlDbType.Int, 4);
            return sp;
        }

        /// <summary>The order line of a workflow audit with what the process screens show of it.</summary>
        protected SqlCommand _newGetMOProcessBaseData_WF()
        {
            // Start and due dates come from mom_morder when it holds a value, otherwise from
            // mom_remorder's FUSD and LUCD; a line with neither gets null dates. d.IsWFControlled
            // comes back as iswfcontrolled.
            SqlCommand sp = new SqlCommand("select o.MoId, o.MoCode, StartDate = coalesce(m.StartDate, r.FUSD), DueDate = coalesce(m.DueDate, r.LUCD), d.MoDId, d.SortSeq," + Environment.NewLine
                + " d.MDeptCode, DeptName = dp.cDepName, d.SoDId, d.SoCode, d.SoSeq, d.SoType, d.PartId, d.InvCode, InvName = i.cInvName, InvStd = i.cInvStd, InvAddCode = i.cInvAddCode," + Environment.NewLine
                + " UnitCode = c.cComUnitName, d.MoLotCode, d.AuxUnitCode, d.ChangeRate, d.Qty, d.AuxQty, d.MrpQty, d.DeclaredQty, d.QualifiedInQty, d.Status, d.OrgStatus," + Environment.NewLine
                + " d.SfcFlag, d.CrpFlag, d.MoClass, MotypeCode = t.MotypeCode, MotypeDesc = t.Description, d.PlanCode, d.OrdFlag, d.ReasonCode, d.QcFlag, d.VerifyState," + Environment.NewLine
                + " iswfcontrolled = d.IsWFControlled, d.AuditStatus, d.Ufts, ufts1 = o.Ufts" + Environment.NewLine
                + " from mom_order o inner join mom_orderdetail d on d.MoId = o.MoId" + Environment.NewLine
                + " left outer join mom_morder m on m.MoDId = d.MoDId left outer join mom_remorder r on r.MoDId = d.MoDId" + Environment.NewLine
                + " inner join inventory i on i.cInvCode = d.InvCode left outer join ComputationUnit c on c.cComunitCode = i.cComUnitCode" + Environment.NewLine
                + " left outer join department dp on dp.cDepCode = d.MDeptCode left outer join mom_motype t on t.MoTypeId = d.MoTypeId" + Environment.NewLine
                + " where d.MoDId = @MoDId");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>The order lines to close (the control parameter "Ids"), with what the close screen shows of them.</summary>
        protected SqlCommand _newGetMOProcessCLSData(Hashtable controlParams)
        {
            // The command is created before its text so that __IdList can add its @Id parameters
            // to it while the text is built.
            SqlCommand sp = new SqlCommand();
            // The lines named in "Ids" are joined to their order, type, inventory, units,
            // department, warehouse, reason and work center names. Every join except order and
            // inventory is outer, so a missing name gives null rather than dropping the line.
            sp.CommandText = "select o.MoId, o.MoCode, d.MoDId, d.SortSeq, d.MoClass, MotypeCode = t.MotypeCode, MotypeDesc = t.Description, d.InvCode, InvName = i.cInvName," + Environment.NewLine
                + " InvStd = i.cInvStd, InvAddCode = i.cInvAddCode, InvUnit = c.cComUnitName, AuxUnitName = c1.cComUnitName, BasEngineerFigNo = i.cEngineerFigNo," + Environment.NewLine
                + " d.Qty, d.AuxQty, d.ChangeRate, d.MrpQty, d.MoLotCode, StartDate = coalesce(m.StartDate, r.FUSD), DueDate = coalesce(m.DueDate, r.LUCD)," + Environment.NewLine
                + " MdeptCode = d.MDeptCode, DeptName = dp.cDepName, d.WhCode, WhName = w.cWhName, d.SoType, d.SoCode, d.SoSeq, CustomCode = s.cCusCode, CustomName = s.cCusName," + Environment.NewLine
                + " d.Status, d.DeclaredQty, d.QualifiedInQty, d.UnQualifiedInQty, d.ReasonCode, ReasonDesc = rs.cReasonName, d.Remark, d.CloseDate, d.OrgClsDate, d.Ufts, d.VerifyState," + Environment.NewLine
                + " WcCode = wc.WcCode, WcDesc = wc.Description, r.DailyQty, r.AuxDailyQty, r.OrgDays, Errflag = 0, ErrNo = 0, Procdate = getdate()" + Environment.NewLine
                + " from mom_order o inner join mom_orderdetail d on d.MoId = o.MoId" + Environment.NewLine
                + " left outer join mom_morder m on m.MoDId = d.MoDId left outer join mom_remorder r on r.MoDId = d.MoDId" + Environment.NewLine
                + " left outer join sfc_workcenter wc on wc.WcId = r.WcId left outer join mom_motype t on t.MoTypeId = d.MoTypeId" + Environment.NewLine
                + " inner join inventory i on i.cInvCode = d.InvCode left outer join ComputationUnit c on c.cComunitCode = i.cComUnitCode" + Environment.NewLine
                + " left outer join ComputationUnit c1 on c1.cComunitCode = d.AuxUnitCode left outer join department dp on dp.cDepCode = d.MDeptCode" + Environment.NewLine
                + " left outer join warehouse w on w.cWhCode = d.WhCode left outer join Reason rs on rs.cReasonCode = d.ReasonCode" + Environment.NewLine
                + " left outer join SO_SOMain s on d.SoType = 1 and s.cSOCode = d.SoCode" + Environment.NewLine
                + " where d.MoDId in " + __IdList(sp, controlParams) + Environment.NewLine
                + " order by o.MoCode, d.SortSeq";
            return sp;
        }

        /// <summary>
        /// The allocations of the order lines to issue or return (the control parameter "Ids"):
        /// what is still to issue at the scale, with the user and date of the issue.
        /// </summary>
        protected SqlCommand _newGetMOProcessDCLData(Hashtable controlParams)
        {
            SqlCommand sp = new SqlCommand();
            sp.CommandText = "select o.MoId, o.MoCode, d.MoDId, d.SortSeq, a.AllocateId, a.SortSeq as AllocateSeq, a.OpSeq, a.InvCode, InvName = i.cInvName, InvStd = i.cInvStd," + Environment.NewLine
                + " InvAddCode = i.cInvAddCode, InvUnit = c.cComUnitName, a.AuxUnitCode, AuxUnitName = c1.cComUnitName, GroupType = i.iGroupType, a.ChangeRate," + Environment.NewLine
                + " a.Qty, a.AuxQty, a.IssQty, a.AuxIssQty, Qty1 = round(a.Qty - a.IssQty, @Scale), a.WhCode, WhName = w.cWhName, a.WIPType, a.Ufts," + Environment.NewLine
                + " DclUser = @User, DclDate = @Date, Errflag = 0, ErrNo = 0" + Environment.NewLine
                + " from mom_order o inner join mom_orderdetail d on d.MoId = o.MoId inner join mom_moallocate a on a.MoDId = d.MoDId" + Environment.NewLine
                + " inner join inventory i on i.cInvCode = a.InvCode left outer join ComputationUnit c on c.cComunitCode = i.cComUnitCode" + Environment.NewLine
                + " left outer join ComputationUnit c1 on c1.cComunitCode = a.AuxUnitCode left outer join warehouse w on w.cWhCode = a.WhCode" + Environment.NewLine
                + " where d.MoDId in " + __IdList(sp, controlParams) + Environment.NewLine
                + " order by o.MoCode, d.SortSeq, a.SortSeq";
            sp.Parameters.Add(new SqlParameter("@Scale", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Date", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@User", SqlDbType.NVarChar, 60));
            return sp;
        }

        /// <summary>The order lines of the sales orders (control parameter "Ids") get a new timestamp: their sales order quantities changed.</summary>
        protected SqlCommand _newSOTOWriteBackUfts_SO(Hashtable controlParams)
        {
            SqlCommand sp = new SqlCommand();
            // Assigning Remark to itself changes no data, but it still counts as an update of each
            // matched line, and that is what gives the line a new timestamp. The ids are sales
            // order header IDs, mapped through SO_SODetails to the detail ids that mom_orderdetail
            // stores as SoDId. Example: "(12)" gives "where ID in (@Id0)" with @Id0 = 12.
            sp.CommandText = "update mom_orderdetail set Remark = Remark where SoType = 1 and SoDId in (select iSOsID from SO_SODetails where ID in " + __IdList(sp, controlParams) + ")";
            return sp;
        }

        /// <summary>As SOTOWriteBackUfts_SO for the foreign trade orders.</summary>
        protected SqlCommand _newSOTOWriteBackUfts_EX(Hashtable controlParams)
        {
            SqlCommand sp = new SqlCommand();
            // Same as the sales order text, but it applies to lines whose SoType is not 1, and the
            // ids are ex_orderdetail headers mapped to their autoid.
            sp.CommandText = "update mom_orderdetail set Remark = Remark where SoType <> 1 and SoDId in (select autoid from ex_orderdetail where id in " + __IdList(sp, controlParams) + ")";
            return sp;
        }

        protected SqlCommand _newCreateTmpBom()
        {
            // A session temporary table exists only on the connection that created it, so later
            // commands that use #tmp_bom must run on that connection.
            return new SqlCommand("create table #tmp_bom(BomId int not null, PartId int null, Version int null, IdentCode nvarchar(30) null)");
        }

        protected SqlCommand _newDropTmpBom()
        {
            // Does nothing when the table is absent, so it can run before a create or after an
            // earlier drop.
            return new SqlCommand("if object_id('tempdb..#tmp_bom') is not null drop table #tmp_bom");
        }

        protected SqlCommand _newDelTmpprocmo()
        {
            // Uses the same existence test as the other drops, here for #tmp_procmo.
            return new SqlCommand("if object_id('tempdb..#tmp_procmo') is not null drop table #tmp_procmo");
        }

        /// <summary>The batch table of the order lines a batch process works on, with their timestamp, date and verify state.</summary>
        protected SqlCommand _newCreateTmpProcMoDId()
        {
            // ErrFlag and ErrNo default to 0, so rows inserted without them start as not refused.
            // A nonzero ErrFlag is what _newLoadMoProcErrorData looks for. The table must be
            // created on the connection before any insert or batch process uses it.
            return new SqlCommand("create table #tmp_procmodid(MoDId int not null, Ufts nvarchar(30) null, ProcDate datetime null, VerifyState int null, ErrFlag int not null default 0, ErrNo int not null default 0)");
        }

        protected SqlCommand _newInsTmpProcMoDId()
        {
            // Adds one row per line of the batch and leaves ErrFlag and ErrNo at their defaults.
            // If the table has not been created, the insert fails.
            SqlCommand sp = new SqlCommand("insert into #tmp_procmodid(MoDId, Ufts, ProcDate, VerifyState) values (@MoDId, @Ufts, @ProcDate, @VerifyState)");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@ProcDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@VerifyState", SqlDbType.Int, 4));
            return sp;
        }

        protected SqlCommand _newDropTmpProcMoDId()
        {
            // Run this only after the batch results are loaded, since dropping the table discards
            // their flags.
            return new SqlCommand("if object_id('tempdb..#tmp_procmodid') is not null drop table #tmp_procmodid");
        }

        protected SqlCommand _newLoadTmpProcMoDIdData()
        {
            // Reads the whole batch back, error columns included, once a process has run on it.
            return new SqlCommand("select MoDId, Ufts, ProcDate, VerifyState, ErrFlag, ErrNo from #tmp_procmodid");
        }

        /// <summary>The lines of the batch the process refused, with the order and the error.</summary>
        protected SqlCommand _newLoadMoProcErrorData()
        {
            // Joins back to the line and its order for MoCode and SortSeq. A batch row whose line
            // no longer exists is dropped by the inner joins.
            return new SqlCommand("select t.MoDId, o.MoCode, d.SortSeq, t.ErrFlag, t.ErrNo from #tmp_procmodid t" + Environment.NewLine
                + " inner join mom_orderdetail d on d.MoDId = t.MoDId inner join mom_order o on o.MoId = d.MoId where t.ErrFlag <> 0");
        }

        /// <summary>Audits (releases) an order line, or with no line the lines of the batch table #tmp_procmodid.</summary>
        protected SqlCommand _newMOReleaseProcess()
        {
            // The process commands (release, take back, close, reopen, delete) all carry the line
            // id, the modifying user and date, and two 4000-character text parameters. They differ
            // only in their extra fields.
            SqlCommand sp = new SqlCommand("exec Usp_MO_MOReleaseProcess");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 8));
            // Here @Ufts is 30-character text, while some commands below take it as an 8-byte
            // Timestamp; the caller must supply the matching form.
            sp.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@v_verifyState", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_str1", SqlDbType.NVarChar, 4000));
            sp.Parameters.Add(new SqlParameter("@v_str2", SqlDbType.NVarChar, 4000));
            return sp;
        }

        /// <summary>Takes back the audit of an order line, or of the lines of the batch table.</summary>
        protected SqlCommand _newMOUnReleaseProcess()
        {
            // Carries @v_verifyState ahead of the user and date, and takes no timestamp parameter.
            SqlCommand sp = new SqlCommand("exec Usp_MO_MOUnReleaseProcess");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_verifyState", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@v_str1", SqlDbType.NVarChar, 4000));
            sp.Parameters.Add(new SqlParameter("@v_str2", SqlDbType.NVarChar, 4000));
            return sp;
        }

        /// <summary>Closes an order line on the date, or the lines of the batch table.</summary>
        protected SqlCommand _newMOCloseProcess()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_MOCloseProcess");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            // @ClsDate, the close date, is separate from @ModifyDate, which records when the
            // change was made.
            sp.Parameters.Add(new SqlParameter("@ClsDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@v_str1", SqlDbType.NVarChar, 4000));
            sp.Parameters.Add(new SqlParameter("@v_str2", SqlDbType.NVarChar, 4000));
            return sp;
        }

        /// <summary>Opens a closed order line again, or the lines of the batch table.</summary>
        protected SqlCommand _newMOUnCloseProcess()
        {
            // Has the same user, date and text parameters as the close command, without @ClsDate.
            SqlCommand sp = new SqlCommand("exec Usp_MO_MOUnCloseProcess");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@v_str1", SqlDbType.NVarChar, 4000));
            sp.Parameters.Add(new SqlParameter("@v_str2", SqlDbType.NVarChar, 4000));
            return sp;
        }

        /// <summary>Deletes an order line with its allocations and routing.</summary>
        protected SqlCommand _newMODeleteProcess()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_MODeleteProcess");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 60));
            // The timestamp is named @v_Ufts here, not @Ufts as in the release command, so its
            // value must be set under this name.
            sp.Parameters.Add(new SqlParameter("@v_Ufts", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@v_str1", SqlDbType.NVarChar, 4000));
            sp.Parameters.Add(new SqlParameter("@v_str2", SqlDbType.NVarChar, 4000));
            return sp;
        }

        /// <summary>Sets the demand dates of the line's components from its operations.</summary>
        protected SqlCommand _newUpdComponentDemDateBySfc()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_UpdComponentDemDateBySfc");
            sp.Parameters.Add(new SqlParameter("@v_MoDId", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>Widens the order line's dates to those of one of its operations.</summary>
        protected SqlCommand _newUpdMoDateBySfc()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_UpdMoDateBySfc");
            // Takes a routing row id (@v_moroutingid), not a line id, together with that row's
            // timestamp as text.
            sp.Parameters.Add(new SqlParameter("@v_moroutingid", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_Ufts", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 8));
            return sp;
        }

        /// <summary>Sets the order line's start and due dates from its operations, or to the dates given.</summary>
        protected SqlCommand _newUpdMoDateByDetail()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_UpdMoDateByDetail");
            sp.Parameters.Add(new SqlParameter("@v_MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@StartDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@EndDate", SqlDbType.DateTime, 8));
            // @Ufts is an 8-byte Timestamp here, and the user and date parameters are spelled
            // @modifyUser and @modifyDate.
            sp.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8));
            sp.Parameters.Add(new SqlParameter("@modifyUser", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@modifyDate", SqlDbType.DateTime, 8));
            return sp;
        }

        /// <summary>Makes the allocations of an order line from its BOM (with no line: of the batch table).</summary>
        protected SqlCommand _newGenMoAllocate()
        {
            // For one line, @v_modid holds its id. Generation and writing are separate commands:
            // _newInsMoAllocate takes the same id plus @v_detailcount.
            SqlCommand sp = new SqlCommand("exec Usp_MO_GenMoAllocate");
            sp.Parameters.Add(new SqlParameter("@v_modid", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>Writes the generated allocations of an order line with the number of its details.</summary>
        protected SqlCommand _newInsMoAllocate()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_InsMoAllocate");
            sp.Parameters.Add(new SqlParameter("@v_modid", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_detailcount", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>Updates the allocations of an order line to its changed quantity.</summary>
        protected SqlCommand _newUpdMoAllocate()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_UpdMoAllocate");
            sp.Parameters.Add(new SqlParameter("@v_modid", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>Makes the allocations of an order generated automatically; hands back the line it made them for.</summary>
        protected SqlCommand _newGenMoAllocateByAuto()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_GenMoAllocateByAuto");
            sp.Parameters.Add(new SqlParameter("@v_moid", SqlDbType.Int, 4));
            // @v_modid is InputOutput; after execution the caller reads from it the line the
            // allocations were made for.
            sp.Parameters.Add(new SqlParameter("@v_modid", SqlDbType.Int, 4)).Direction = ParameterDirection.InputOutput;
            return sp;
        }

        /// <summary>Writes the generated allocations of an automatically generated order.</summary>
        protected SqlCommand _newInsMoAllocateByAuto()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_InsMoAllocateByAuto");
            sp.Parameters.Add(new SqlParameter("@v_moid", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_detailcount", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>Sets the component quantities of the line from its operation (op seq) in the account.</summary>
        protected SqlCommand _newUpdComponentQtyBySfc()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_UpdComponentQtyBySfc");
            // @v_accid and @v_opseq are both text of up to 60 characters, and @v_modid is the int
            // line id.
            sp.Parameters.Add(new SqlParameter("@v_accid", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_modid", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_opseq", SqlDbType.NVarChar, 60));
            return sp;
        }

        /// <summary>Adds to or takes from one of the quantities of an order line (type 1 to 26).</summary>
        protected SqlCommand _newUpdMoDclQty()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_UpdMoDclQty");
            sp.Parameters.Add(new SqlParameter("@v_type", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_modid", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_qty", SqlDbType.Decimal, 17));
            // @v_ischkstatus is a Bit flag and @v_ufts the timestamp as text. The allocation
            // command below has the same shape.
            sp.Parameters.Add(new SqlParameter("@v_ischkstatus", SqlDbType.Bit, 1));
            sp.Parameters.Add(new SqlParameter("@v_ufts", SqlDbType.NVarChar, 30));
            return sp;
        }

        /// <summary>Adds to or takes from one of the quantities of an allocation (type 1 to 20).</summary>
        protected SqlCommand _newUpdAllocateDclQty()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_UpdAllocateDclQty");
            // Its parameters mirror _newUpdMoDclQty, with @v_allocateid in place of @v_modid.
            sp.Parameters.Add(new SqlParameter("@v_type", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_allocateid", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_qty", SqlDbType.Decimal, 17));
            sp.Parameters.Add(new SqlParameter("@v_ischkstatus", SqlDbType.Bit, 1));
            sp.Parameters.Add(new SqlParameter("@v_ufts", SqlDbType.NVarChar, 30));
            return sp;
        }

        /// <summary>Whether the order line is within the user's and the department's data permissions.</summary>
        protected SqlCommand _newIsMoExistsByAuth()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_IsMoExistsByAuth");
            // Carries the line id and the same two 4000-character text parameters as the process
            // commands.
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_str1", SqlDbType.NVarChar, 4000));
            sp.Parameters.Add(new SqlParameter("@v_str2", SqlDbType.NVarChar, 4000));
            return sp;
        }

        /// <summary>Records a change of an order in its variation log.</summary>
        protected SqlCommand _newSaveVariation()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_SaveVariation");
            sp.Parameters.Add(new SqlParameter("@v_BillType", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_BillId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_BillNo", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@v_Action", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_User", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_ProcName", SqlDbType.NVarChar, 60));
            // @v_ProcName and @v_Params are declared with 60 characters, and input strings longer
            // than the declared Size are cut to it when sent.
            sp.Parameters.Add(new SqlParameter("@v_Params", SqlDbType.NVarChar, 60));
            return sp;
        }

        /// <summary>Writes the quantity turned into orders back to the sales order line.</summary>
        protected SqlCommand _newSOTOWriteBack()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_SOTOWriteBack");
            sp.Parameters.Add(new SqlParameter("@SoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Qty", SqlDbType.Decimal, 17));
            // @SoType 1 stands for a sales order, as in the join to SO_SOMain above. @Ufts is an
            // 8-byte Timestamp here.
            sp.Parameters.Add(new SqlParameter("@SoType", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8));
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@ProcType", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>The order lines of the process screens within the filter (status, codes, dates, departments, lines, types, sales orders, reasons, audit state, classes) and the data permissions.</summary>
        protected SqlCommand _newGetMOProcessBaseData()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_GetMOProcessBaseData");
            // The shared range parameters come first, then the audit flags, then the shared
            // sequence and class parameters. The Audit variant uses the same helpers, so a change
            // to either helper changes both commands.
            __AddRangeFilter(sp);
            sp.Parameters.Add(new SqlParameter("@AuditStatus", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@AuditStatusNA", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@AuditStatusST", SqlDbType.Int, 4));
            __AddSeqFilter(sp);
            sp.Parameters.Add(new SqlParameter("@v_str1", SqlDbType.NVarChar, 4000));
            sp.Parameters.Add(new SqlParameter("@v_str2", SqlDbType.NVarChar, 4000));
            return sp;
        }

        /// <summary>The order lines of the audit screens within the filter, limited by the user's permissions of the account and year.</summary>
        protected SqlCommand _newGetMOProcessBaseDataAudit()
        {
            // Unlike _newGetMOProcessBaseData it has no @AuditStatus, and it takes @user,
            // @accountId and @year instead of the two 4000-character text parameters.
            SqlCommand sp = new SqlCommand("exec Usp_MO_GetMOProcessBaseDataAudit");
            __AddRangeFilter(sp);
            sp.Parameters.Add(new SqlParameter("@AuditStatusNA", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@AuditStatusST", SqlDbType.Int, 4));
            __AddSeqFilter(sp);
            sp.Parameters.Add(new SqlParameter("@user", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@accountId", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@year", SqlDbType.NVarChar, 60));
            return sp;
        }

        /// <summary>The status, code, date, department, line, type, sales order, reason and due date ranges of the process filter.</summary>
        private static void __AddRangeFilter(SqlCommand sp)
        {
            // Each S/E pair bounds one field from start to end, and the four @Status values are
            // four separate int parameters.
            sp.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Status4", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@SCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@ECode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@SDept", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EDept", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SProLine", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EProLine", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SMoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EMoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SMoTypeCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EMoTypeCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SSoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@ESoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SExCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EExCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SReasonCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EReasonCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SAllCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EAllCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime, 8));
        }

        /// <summary>The line, sales order line and export line ranges and the order classes of the process filter.</summary>
        private static void __AddSeqFilter(SqlCommand sp)
        {
            // These are int bounds, unlike the text code bounds of __AddRangeFilter.
            sp.Parameters.Add(new SqlParameter("@SSortSeq", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@ESortSeq", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@SSoSeq", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@ESoSeq", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@SExSeq", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@EExSeq", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Moclass1", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Moclass2", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Moclass3", SqlDbType.Int, 4));
        }

        /// <summary>The sales order lines (normal and foreign trade) that orders can be generated from, within the filter.</summary>
        protected SqlCommand _newGetMOGenBaseData()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_GetMOGenBaseData");
            // Each source type is selected through its own int parameter, and separate code ranges
            // exist for sales and export orders.
            sp.Parameters.Add(new SqlParameter("@MoSoType_1", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@MoSoType_3", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@SSoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@ESoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SExCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EExCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@SCustCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@ECustCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SInvCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EInvCode", SqlDbType.NVarChar, 30));
            // Each of the ten free-item fields has a start bound (@SInvFree_n) and an end bound
            // (@EInvFree_n) of up to 60 characters.
            sp.Parameters.Add(new SqlParameter("@SInvFree_1", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@SInvFree_2", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@SInvFree_3", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@SInvFree_4", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@SInvFree_5", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@SInvFree_6", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@SInvFree_7", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@SInvFree_8", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@SInvFree_9", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@SInvFree_10", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_1", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_2", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_3", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_4", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_5", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_6", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_7", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_8", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_9", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@EInvFree_10", SqlDbType.NVarChar, 60));
            // Send and due dates each have their own start and end bounds.
            sp.Parameters.Add(new SqlParameter("@SSendDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@ESendDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@IsShow", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>Generates an order line from a sales order line (or a given code) and writes the quantity back; hands back the order and line made.</summary>
        protected SqlCommand _newSaveMOGenQtyData()
        {
            // Free items 1–10 and defines 1–16 and 22–37 are typed per field. Defines 4, 6, 36 and
            // 37 are DateTime; 5, 15, 34 and 35 are Int; 7, 16, 26 and 27 are Float; the rest are
            // text of 60 characters. Values must fit those types.
            SqlCommand sp = new SqlCommand("exec Usp_MO_SaveMOGenQtyData");
            sp.Parameters.Add(new SqlParameter("@cAcc_Id", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_mocode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@v_sodid", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_cbomid", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_invcode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@v_free1", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_free2", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_free3", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_free4", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_free5", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_free6", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_free7", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_free8", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_free9", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_free10", SqlDbType.NVarChar, 60));
            // The quantities @v_qty, @v_inum, @v_iinvexchrate, @v_keepqty and @v_ikeepnum are all
            // Decimal.
            sp.Parameters.Add(new SqlParameter("@v_qty", SqlDbType.Decimal, 17));
            sp.Parameters.Add(new SqlParameter("@v_duedate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@v_createuser", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_createdate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@v_remark", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_sotype", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_from", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_igrouptype", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_inum", SqlDbType.Decimal, 17));
            sp.Parameters.Add(new SqlParameter("@v_iinvexchrate", SqlDbType.Decimal, 17));
            sp.Parameters.Add(new SqlParameter("@v_keepqty", SqlDbType.Decimal, 17));
            sp.Parameters.Add(new SqlParameter("@v_ikeepnum", SqlDbType.Decimal, 17));
            sp.Parameters.Add(new SqlParameter("@v_type", SqlDbType.Int, 4));
            // @v_MoId and @v_MoDId are InputOutput; read them after execution to get the order and
            // line created.
            sp.Parameters.Add(new SqlParameter("@v_MoId", SqlDbType.Int, 4)).Direction = ParameterDirection.InputOutput;
            sp.Parameters.Add(new SqlParameter("@v_MoDId", SqlDbType.Int, 4)).Direction = ParameterDirection.InputOutput;
            // @v_Ufts is a plain input here, an 8-byte Timestamp.
            sp.Parameters.Add(new SqlParameter("@v_Ufts", SqlDbType.Timestamp, 8));
            sp.Parameters.Add(new SqlParameter("@v_procmodule", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_MDeptCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@v_Define1", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define2", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define3", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define4", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@v_Define5", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_Define6", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@v_Define7", SqlDbType.Float, 8));
            sp.Parameters.Add(new SqlParameter("@v_Define8", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define9", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define10", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define11", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define12", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define13", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define14", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define15", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_Define16", SqlDbType.Float, 8));
            sp.Parameters.Add(new SqlParameter("@v_Define22", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define23", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define24", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define25", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define26", SqlDbType.Float, 8));
            sp.Parameters.Add(new SqlParameter("@v_Define27", SqlDbType.Float, 8));
            sp.Parameters.Add(new SqlParameter("@v_Define28", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define29", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define30", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define31", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define32", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define33", SqlDbType.NVarChar, 60));
            sp.Parameters.Add(new SqlParameter("@v_Define34", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_Define35", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@v_Define36", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@v_Define37", SqlDbType.DateTime, 8));
            // This is a one-byte TinyInt, the same type as @STProxyWhFlag of _newInsTmpprocmo.
            sp.Parameters.Add(new SqlParameter("@v_STProxyWhFlag", SqlDbType.TinyInt, 1));
            return sp;
        }

        /// <summary>Clears the variation log of the order lines within the filter up to the date.</summary>
        protected SqlCommand _newLogClear()
        {
            // Its filter list is its own and does not use the shared helpers. It adds inventory
            // and work center code ranges and start-date bounds, has no production line or audit
            // fields, and ends with @SoType and the cut-off @ChangeDate.
            SqlCommand sp = new SqlCommand("exec Usp_MO_LogClear");
            sp.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@Status4", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@SMoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EMoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SSortSeq", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@ESortSeq", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@SInvCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EInvCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SDept", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EDept", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SSoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@ESoCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SExCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EExCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SStartDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@EStartDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@SMoTypeCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EMoTypeCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SReasonCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@EReasonCode", SqlDbType.NVarChar, 30));
            sp.Parameters.Add(new SqlParameter("@SoType", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@ChangeDate", SqlDbType.DateTime, 8));
            return sp;
        }

        /// <summary>Adds an order line of a repetitive order (its BOM and routing, and those it copies) to the batch table.</summary>
        protected SqlCommand _newInsTmpprocmo()
        {
            SqlCommand sp = new SqlCommand("exec Usp_MO_InsTmpprocmo");
            // Six int ids come first, for the line, BOM and routing and for the ones it copies;
            // @STProxyWhFlag closes the list as a TinyInt.
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@RoutingId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@CopyMoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@CopyBomId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@CopyRoutingId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@STProxyWhFlag", SqlDbType.TinyInt, 1));
            return sp;
        }

        /// <summary>The available quantities of the components (and substitutes) of an order line, kept under the query's Guid.</summary>
        protected SqlCommand _newComponentATPProcess()
        {
            // _newDeleteATPDetail removes the mom_atpdetail rows with the same Guid text, so the
            // caller keeps the Guid it passes here.
            SqlCommand sp = new SqlCommand("exec Usp_MO_ComponentATPProcess");
            sp.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>The available quantities of the substitutes of an allocation, kept under the query's Guid.</summary>
        protected SqlCommand _newComponentSubATPProcess()
        {
            // Uses the same Guid scheme as the line query, keyed on one allocation instead of a
            // line.
            SqlCommand sp = new SqlCommand("exec Usp_MO_ComponentSubATPProcess");
            sp.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            sp.Parameters.Add(new SqlParameter("@AllocateId", SqlDbType.Int, 4));
            return sp;
        }

        /// <summary>The net demand of an assemble-to-order line for its part, due date and sales order.</summary>
        protected SqlCommand _newGetATONetDemand()
        {
            // @IsDel and @OrdFlag are Bit flags, and @SoType is a TinyInt here, unlike the Int
            // @SoType of _newSOTOWriteBack.
            SqlCommand sp = new SqlCommand("exec Usp_MO_GetATONetDemand");
            sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@IsDel", SqlDbType.Bit, 1));
            sp.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@DueDate", SqlDbType.DateTime, 8));
            sp.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt, 1));
            sp.Parameters.Add(new SqlParameter("@SoDId", SqlDbType.Int, 4));
            sp.Parameters.Add(new SqlParameter("@OrdFlag", SqlDbType.Bit, 1));
            return sp;
        }
    }
}
