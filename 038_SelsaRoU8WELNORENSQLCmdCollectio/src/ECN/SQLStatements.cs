/*
 * Holds, as public string constants, the SQL text the ECN data layer runs against the
 * engineering-change tables (grades, reasons, change applications and their detail lines, notes,
 * BOM copies and routing copies) plus some shared master tables. Constants are grouped by prefix
 * per entity, and most groups follow one pattern: a default select by key, an insert, an update
 * and a delete, with most updates and deletes also matching on Ufts. A caller reads a row with its
 * Ufts and passes that value back, so a write against a row that has changed since matches nothing
 * and affects zero rows. Other groups give first/previous/next/last navigation, existence or count
 * checks, and the status changes of an application. The class keeps no state; every value is
 * filled in by the caller through the named @ parameters.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{
	using System;
	
	
	/// <summary>
	/// Every member is a const string, so C# copies the text into each calling assembly at compile
	/// time; after changing any statement here, callers in other assemblies must be rebuilt to pick
	/// up the new text.
	/// </summary>
	public class SQLStatements
	{
		
		/// <summary>
		/// Returns every grade column for one GradeId, including Ufts, which the caller keeps and
		/// later passes to the delete and update below. An unknown id yields an empty result.
		/// </summary>
		public const string SQLCEcnGrade_DefaultSelectEcnGrade = "SELECT GradeId AS GradeId, Code AS Code, Grade AS Grade, Description AS Description , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts   FROM ecn_ecngrade EcnGrade WHERE (GradeId = @GradeId)";
		
		/// <summary>
		/// Deletes only while Ufts still equals the value the caller read. If another writer
		/// changed the row in between, Ufts differs, nothing is deleted and the affected-row count
		/// is zero.
		/// </summary>
		public const string SQLCEcnGrade_DefaultDeleteEcnGrade = "DELETE FROM ecn_ecngrade WHERE (GradeId = @GradeId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// GradeId arrives as a parameter and is not generated here. Ufts is not in the column
		/// list, so its value comes from the database rather than from the caller.
		/// </summary>
		public const string SQLCEcnGrade_DefaultInsertEcnGrade = "INSERT INTO ecn_ecngrade(GradeId, Code, Grade, Description , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount ) values (@GradeId, @Code, @Grade, @Description , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount )";
		
		/// <summary>
		/// Overwrites every listed column, including the Create fields, so the caller must pass the
		/// existing CreateDate, CreateTime and CreateUser to keep them. The Ufts match gives the
		/// same zero-row result as the delete when the row is stale.
		/// </summary>
		public const string SQLCEcnGrade_DefaultUpdateEcnGrade = "UPDATE ecn_ecngrade SET Code = @Code, Grade = @Grade, Description = @Description , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount  WHERE GradeId = @GradeId AND (Ufts = @Ufts)";
		
		/// <summary>
		/// An aggregate without GROUP BY returns exactly one row, so on an empty table the result
		/// is a single NULL rather than no row.
		/// </summary>
		public const string SQLCEcnGrade_FirstGradeId = "SELECT min(GradeId) FROM ecn_ecngrade";
		
		public const string SQLCEcnGrade_PrevGradeId = "SELECT max(GradeId) FROM ecn_ecngrade WHERE GradeId < @CurrentId";
		
		public const string SQLCEcnGrade_NextGradeId = "SELECT min(GradeId) FROM ecn_ecngrade WHERE GradeId > @CurrentId";
		
		/// <summary>
		/// Like the first-id query, this returns one row holding NULL when the table is empty.
		/// </summary>
		public const string SQLCEcnGrade_LastGradeId = "SELECT max(GradeId) FROM ecn_ecngrade";
		
		/// <summary>
		/// Has the same column list as the select by id, so one mapping reads both results. The
		/// only difference is that the row is looked up by Code.
		/// </summary>
		public const string SQLCEcnGrade_SelectEcnGradeByCode = "SELECT GradeId AS GradeId, Code AS Code, Grade AS Grade, Description AS Description , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM ecn_ecngrade EcnGrade  WHERE (Code = @Code)";
		
		/// <summary>
		/// Returns only the id for a code. An unused code gives no row at all, not a NULL row.
		/// </summary>
		public const string SQLCEcnGrade_GetIdByCode = "SELECT GradeId AS GradeId FROM ecn_ecngrade EcnGrade WHERE (Code = @Code)";

        /// <summary>
        /// Counts the applications that use this grade and have Status 4, the value
        /// SQLCEcnApply_Close writes. The count comes back in a column named cnt.
        /// </summary>
        public const string SQLCEcnGrade_IsGradeRefd = "select count(GradeId) as cnt from ecn_ecnapply  where Status = 4 and GradeId = @id";

        /// <summary>
        /// Counts this grade's applications whose AuditStatus is anything other than 4. Rows with a
        /// NULL AuditStatus fail the &lt;&gt; test and are not counted.
        /// </summary>
        public const string SQLCEcnGrade_CanBeEdit = "select count(ApplyId) as cnt from ecn_ecnapply  where AuditStatus <> 4 and GradeId = @Id";

        /// <summary>
        /// SELECT * returns whatever columns the table holds, in table order, sorted by id. Adding
        /// a column to ecn_ecngrade changes this result's shape.
        /// </summary>
        public const string SQLCEcnGrade_SelectAll = "SELECT * FROM ecn_ecngrade order by gradeid";
		
		/// <summary>
		/// Lists every reason with the same columns as the select by id, sorted by ReasonId.
		/// </summary>
		public const string SQLCEcnReason_SelectAll = "SELECT ReasonId AS ReasonId, Code AS Code, Description AS Description , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM ecn_ecnreason EcnReason order by ReasonId";
		
		/// <summary>
		/// Reads one reason by id and includes Ufts for the later update or delete. An unknown id
		/// gives an empty result.
		/// </summary>
		public const string SQLCEcnReason_DefaultSelectEcnReason = "SELECT ReasonId AS ReasonId, Code AS Code, Description AS Description , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM ecn_ecnreason EcnReason WHERE (ReasonId = @ReasonId)";
		
		/// <summary>
		/// Deletes a reason only while its Ufts is unchanged. A stale Ufts affects zero rows.
		/// </summary>
		public const string SQLCEcnReason_DefaultDeleteEcnReason = "DELETE FROM ecn_ecnreason WHERE (ReasonId = @ReasonId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// ReasonId comes from the caller. Ufts is left out and is assigned by the database.
		/// </summary>
		public const string SQLCEcnReason_DefaultInsertEcnReason = "INSERT INTO ecn_ecnreason(ReasonId, Code, Description , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount ) values (@ReasonId, @Code, @Description , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount )";
		
		/// <summary>
		/// Rewrites all listed columns, the Create fields included, guarded by the Ufts match as in
		/// the grade update.
		/// </summary>
		public const string SQLCEcnReason_DefaultUpdateEcnReason = "UPDATE ecn_ecnreason SET Code = @Code, Description = @Description , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount  WHERE ReasonId = @ReasonId AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Returns one row holding NULL when ecn_ecnreason is empty.
		/// </summary>
		public const string SQLCEcnReason_FirstReasonId = "SELECT min(ReasonId) FROM ecn_ecnreason";
		
		public const string SQLCEcnReason_PrevReasonId = "SELECT max(ReasonId) FROM ecn_ecnreason WHERE ReasonId < @CurrentId";
		
		public const string SQLCEcnReason_NextReasonId = "SELECT min(ReasonId) FROM ecn_ecnreason WHERE ReasonId > @CurrentId";
		
		/// <summary>
		/// Last reason id by numeric order, not by Code.
		/// </summary>
		public const string SQLCEcnReason_LastReasonId = "SELECT max(ReasonId) FROM ecn_ecnreason";
		
		/// <summary>
		/// Same columns as the select by id, but the row is located by Code.
		/// </summary>
		public const string SQLCEcnReason_SelectEcnReasonByCode = "SELECT ReasonId AS ReasonId, Code AS Code, Description AS Description , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM ecn_ecnreason EcnReason WHERE (Code = @Code)";
		
		/// <summary>
		/// Returns no row when the code is not used.
		/// </summary>
		public const string SQLCEcnReason_GetIdByCode = "SELECT ReasonId AS ReasonId FROM ecn_ecnreason EcnReason WHERE (Code = @Code)";

        /// <summary>
        /// Counts the Status 4 applications that cite this reason, returned as cnt.
        /// </summary>
        public const string SQLCEcnReason_IsReasonRefd = "select count(ReasonId) as cnt from ecn_ecnapply  where Status = 4 and ReasonId = @Id";

        /// <summary>
        /// Counts this reason's applications whose AuditStatus is not 4. NULL AuditStatus rows are
        /// excluded by the &lt;&gt; comparison.
        /// </summary>
        public const string SQLCEcnReason_CanBeEdit = "select count(ApplyId) as cnt from ecn_ecnapply  where AuditStatus <> 4 and ReasonId = @Id";
		
		/// <summary>
		/// Returns a row holding 1 when at least one detail line of the application still has
		/// ReferenceId 0, and no row when every line carries a reference.
		/// </summary>
		public const string SQLCEcnApply_IsHaveNoRefed = "Select 1 from ecn_ecnapplydetail where applyid = @applyid and referenceid = 0";
		
		public const string SQLCEcnApply_Aduit = "update ecn_ecnapply set Status = 3,AuditStatus = @Auditstatus, Auditor = @Auditor, AuditDate = @AuditDate,audittime =  getdate(), iverifystate = @VerifyState where applyid = @Id and (CONVERT(CHAR,Convert(MONEY,Ufts),2) = @ufts or @ufts = '')";
		
		public const string SQLCEcnApply_Submit = "update ecn_ecnapply set AuditStatus = 2, Submitor = @Submitor, Iswfcontrolled = @Iswfcontrolled,SubmitDate = @SubmitDate,submittime = getdate(), iVerifyState = 1  where applyid = @Id and (ufts = @ufts or @ufts is null)";
		
		public const string SQLCEcnApply_UnSubmit = "update ecn_ecnapply set AuditStatus = 1, status = 1, Auditor = null, AuditDate = null,Submitor = null, SubmitDate = null, submittime = null, iVerifyState = 0  where applyid = @Id and ufts = @ufts";
		
		public const string SQLCEcnApply_ReduceReturnCnt = "update ecn_ecnapply set ireturncount = ireturncount - 1 where applyid = @Id and (ufts = @Ufts or @Ufts is null)";
		
		/// <summary>
		/// Reads only the workflow state column for one application. No row means the id is
		/// unknown.
		/// </summary>
		public const string SQLCEcnApply_GetWorkFlowState = "select iVerifyState from ecn_ecnapply where applyid = @applyid";
		
		/// <summary>
		/// Looks up the document code for an application id.
		/// </summary>
		public const string SQLCEcnApply_GetDocCodeById = "select DocCode as DocCode from ecn_ecnapply where applyid = @applyId";
		
		/// <summary>
		/// Writes the workflow state with no Ufts guard, so it succeeds whatever the row's current
		/// version.
		/// </summary>
		public const string SQLCEcnApply_UpdateWorkFlowState = "update ecn_ecnapply set iVerifyState = @VerifyState where applyid = @applyid";
		
		/// <summary>
		/// Sets Status 4 and records the close user and time. The close date is getdate() turned
		/// into text in style 101 (month/day/year) and back to datetime, which drops the time of
		/// day: a call at 14:30 stores that day at midnight.
		/// </summary>
		public const string SQLCEcnApply_Close = "update ecn_ecnapply set Status = 4, closetime = getdate(), closedate = convert(datetime, convert(nchar(10), getdate(), 101), 101),closeuser = @CloseUser where applyid = @Id and ufts = @ufts";
		
		/// <summary>
		/// Returns the application to Status 1 and clears the close, audit and submit fields.
		/// Unlike UnSubmit it leaves AuditStatus and iVerifyState as they are.
		/// </summary>
		public const string SQLCEcnApply_Open = "update ecn_ecnapply set Status = 1,closetime = null, closedate = null,Auditor = null, AuditDate = null,AuditTime = null,Submitor = null, SubmitDate = null, submittime = null where applyid = @Id and ufts = @ufts";
		
		/// <summary>
		/// Reverses an audit: Status goes back to 1, the audit fields are cleared, and AuditStatus
		/// and iVerifyState take the passed values. The Ufts guard uses the same CHAR(MONEY) text
		/// form and empty-string escape as SQLCEcnApply_Aduit.
		/// </summary>
		public const string SQLCEcnApply_UnAduit = "update ecn_ecnapply set Status = 1,AuditStatus = @Auditstatus, Auditor = null, AuditDate = null,audittime = null, iverifystate = @VerifyState where applyid = @Id and (CONVERT(CHAR,Convert(MONEY,Ufts),2) = @Ufts or @Ufts = '')";
		
		/// <summary>
		/// Counts the detail lines of the application that already carry a positive ReferenceId.
		/// Zero means no line has been linked yet.
		/// </summary>
		public const string SQLCEcnApply_IsExistRefNo = "select count(1) from ecn_ecnapplydetail d, ecn_ecnapply h where h.applyid = d.applyid and h.applyid = @Id and d.referenceid > 0";
		
		/// <summary>
		/// Returns a row holding 1 if any application already uses this document code.
		/// </summary>
		public const string SQLCEcnApply_IsExistCode = "select 1 from ecn_ecnapply where doccode = @Code";
		
		/// <summary>
		/// Replaces an application's document code without a Ufts check. Run the existence check
		/// above first if codes must stay distinct.
		/// </summary>
		public const string SQLCEcnApply_UpdDocNo = "update ecn_ecnapply set doccode = @Code where applyid = @Id";
		
		/// <summary>
		/// Returns a row when a new-BOM line (EcnType 1, NewFlag 1) of the application names a part
		/// that already has a bom_bom with the same version, the same effective date or the same
		/// ident code. Any one of the three equalities is enough.
		/// </summary>
		public const string SQLCEcnApply_IsExistBom = "select 1 from ecn_ecnapplydetail a,bom_bom b,bom_parent c where a.ApplyId = @ApplyId and a.EcnType = 1 and a.NewFlag = 1 and b.BomId = c.BomId and a.PartId = c.ParentId and (a.Version = b.Version or a.VersionEffDate = b.VersionEffDate or a.IdentCode  = b.IdentCode )";
		
		/// <summary>
		/// Routing counterpart of the BOM check: new-routing lines (EcnType 2, NewFlag 1) collide
		/// with an existing sfc_prouting of the same part on version, effective date or ident code.
		/// </summary>
		public const string SQLCEcnApply_IsExistRouting = "select 1 from ecn_ecnapplydetail a,sfc_prouting b,sfc_proutingpart c where a.ApplyId = @ApplyId and a.EcnType = 2 and a.NewFlag = 1 and b.PRoutingId = c.PRoutingId and a.PartId = c.PartId and (a.Version = b.Version or a.VersionEffDate = b.VersionEffDate or a.IdentCode  = b.IdentCode)";
		
		/// <summary>
		/// Counts the notes attached to one detail line, matched on ApplyDId.
		/// </summary>
		public const string SQLCEcnApply_IsRefByEcnNote = "select count(1) from ecn_ecnnote where applydid = @applydid";
		
		/// <summary>
		/// Counts the notes attached to a whole application, matched on ApplyId.
		/// </summary>
		public const string SQLCEcnApply_IsRefByEcnNotes = "select count(1) from ecn_ecnnote where applyid = @applyid";
		
		public const string SQLCEcnApply_DefaultSelectEcnApply = "SELECT ApplyId,DocCode,DocDate,GradeId,ReasonId,EmplCode,PlanAuditDate,PlanReleaseDate,Auditor,AuditDate,Submitor,SubmitDate,Releaser,ReleaseDate,Status,AuditStatus, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 ,VTid,IsWFControlled,iVerifyState as VerifyState,iReturnCount, CONVERT(CHAR,Convert(MONEY,Ufts),2) as Ufts1,  AuditTime,ReleaseTime,SubmitTime,CloseUser,CloseDate,CloseTime FROM ecn_ecnapply WHERE ApplyId = @ApplyId ";
		
		/// <summary>
		/// Inserts the full header, including workflow, return count and close fields. ApplyId is
		/// supplied by the caller, and Ufts is left to the database.
		/// </summary>
		public const string SQLCEcnApply_DefaultInsertEcnApply = "INSERT INTO ecn_ecnapply  ( ApplyId,DocCode,DocDate,GradeId,ReasonId,EmplCode,PlanAuditDate,PlanReleaseDate, Auditor,AuditDate,Submitor,SubmitDate,Releaser,ReleaseDate,Status,AuditStatus, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 ,VTid,IsWFControlled,iVerifyState,iReturnCount, AuditTime,ReleaseTime,SubmitTime,CloseUser,CloseDate,CloseTime)  VALUES ( @ApplyId,@DocCode,@DocDate,@GradeId,@ReasonId,@Emplcode,@PlanAuditDate,@PlanReleaseDate,@Auditor,  @AuditDate,@Submitor,@SubmitDate,@Releaser,@ReleaseDate,@Status,@AuditStatus, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 ,@VTid,@IsWFControlled,@iVerifyState,@iReturnCount, @AuditTime,@ReleaseTime,@SubmitTime,@CloseUser,@CloseDate,@CloseTime)";
		
		/// <summary>
		/// Does not touch VTid, IsWFControlled, iVerifyState, iReturnCount or the audit, submit,
		/// release and close time fields. Those change only through the dedicated state statements
		/// in this class. The Create fields are overwritten, so pass their current values.
		/// </summary>
		public const string SQLCEcnApply_DefaultUpdateEcnApply = "UPDATE ecn_ecnapply SET DocCode = @DocCode,DocDate = @DocDate,GradeId = @GradeId,ReasonId = @ReasonId,EmplCode = @EmplCode, PlanAuditDate = @PlanAuditDate,PlanReleaseDate = @PlanReleaseDate,Auditor = @Auditor,AuditDate = @AuditDate,Submitor = @Submitor, SubmitDate = @SubmitDate,Releaser = @Releaser,ReleaseDate = @ReleaseDate,Status = @Status,AuditStatus = @AuditStatus , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16  WHERE ( ApplyId = @ApplyId ) AND ( Ufts = @Ufts ) ";
		
		/// <summary>
		/// Removes only the header row, matched on id and Ufts. Detail lines in ecn_ecnapplydetail
		/// are deleted by their own statement.
		/// </summary>
		public const string SQLCEcnApply_DefaultDeleteEcnApply = "DELETE ecn_ecnapply WHERE ( ApplyId = @ApplyId ) AND ( Ufts = @Ufts ) ";
		
		/// <summary>
		/// Returns every detail line of one application, with Ufts for the per-line delete. The
		/// rows come back in no guaranteed order.
		/// </summary>
		public const string SQLCEcnApply_DefaultSelectEcnApplyDetail = "SELECT ApplyDId,ApplyId,SortSeq,PartId,EcnType,NewFlag,ReferenceId,Version,VersionDesc,VersionEffDate,IdentCode, IdentDesc,Ufts, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM  ecn_ecnapplydetail WHERE ApplyId = @ApplyId";
		
		/// <summary>
		/// Inserts one detail line. Both ApplyDId and the owning ApplyId come from the caller.
		/// </summary>
		public const string SQLCEcnApply_DefaultInsertEcnApplyDetail = "INSERT INTO ecn_ecnapplydetail ( ApplyDId,ApplyId,SortSeq,PartId,EcnType,NewFlag,ReferenceId,Version,VersionDesc,  VersionEffDate,IdentCode,IdentDesc, Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37  ) VALUES ( @ApplyDId,@ApplyId,@SortSeq,@PartId,@EcnType,@NewFlag,@ReferenceId,@Version,@VersionDesc,@VersionEffDate,  @IdentCode,@IdentDesc, @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37   ) ";
		
		public const string SQLCEcnApply_DefaultUpdateEcnApplyDetail = "UPDATE ecn_ecnapplydetail SET SortSeq = @SortSeq,PartId = @PartId,EcnType = @EcnType,NewFlag = @NewFlag,  ReferenceId = @ReferenceId,Version = @Version,VersionDesc = @VersionDesc,VersionEffDate = @VersionEffDate,  IdentCode = @IdentCode,IdentDesc = @IdentDesc, Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37  WHERE ( ApplyId = @ApplyId ) AND ( Ufts = @Ufts ) ";
		
		/// <summary>
		/// Deletes a single detail line by its own id, guarded by that line's Ufts.
		/// </summary>
		public const string SQLCEcnApply_DefaultDeleteEcnApplyDetail = "DELETE ecn_ecnapplydetail WHERE ( ApplyDId = @ApplyDId ) AND ( Ufts = @Ufts ) ";
		
		/// <summary>
		/// Navigation over applications follows DocCode order, not id order. An empty table returns
		/// no row.
		/// </summary>
		public const string SQLCEcnApply_FirstApplyId = "SELECT top 1 applyid FROM ecn_ecnapply order by doccode asc";
		
		public const string SQLCEcnApply_PrevApplyId = "select top 1 applyid from ecn_ecnapply where doccode < @DocCode order by doccode desc";
		
		public const string SQLCEcnApply_NextApplyId = "select top 1 applyid from ecn_ecnapply where doccode > @DocCode order by doccode asc";
		
		/// <summary>
		/// Highest DocCode first, so this returns the application with the last code.
		/// </summary>
		public const string SQLCEcnApply_LastApplyId = "SELECT top 1 applyid FROM ecn_ecnapply order by doccode desc";
		
		/// <summary>
		/// Counts BOM lines (EcnType 1) for this part and version on applications whose Status is
		/// not 4. A nonzero count means an application that is not closed already claims that
		/// version.
		/// </summary>
		public const string SQLCEcnApply_IsValidStdBom = "SELECT count(1) as cnt FROM ecn_ecnapply h, ecn_ecnapplydetail d WHERE d.version = @Version and d.ecntype = 1 and d.partid = @PartId and d.applyid = h.applyid and h.status <> 4 ";
		
		/// <summary>
		/// Same check as the standard version, but on IdentCode for substitute BOMs.
		/// </summary>
		public const string SQLCEcnApply_IsValidSubBom = "SELECT count(1) as cnt FROM ecn_ecnapply h, ecn_ecnapplydetail d WHERE d.identcode = @IdentCode and d.ecntype = 1 and d.partid = @PartId and d.applyid = h.applyid and h.status <> 4 ";
		
		/// <summary>
		/// Counts routing lines (EcnType 2) for this part and version on applications whose Status
		/// is not 4.
		/// </summary>
		public const string SQLCEcnApply_IsValidStdRouting = "SELECT count(1) as cnt FROM ecn_ecnapply h, ecn_ecnapplydetail d WHERE d.version = @Version and d.ecntype = 2 and d.partid = @PartId and d.applyid = h.applyid and h.status <> 4 ";
		
		/// <summary>
		/// Counts routing lines for this part and ident code on applications whose Status is not 4.
		/// </summary>
		public const string SQLCEcnApply_IsValidSubRouting = "SELECT count(1) as cnt FROM ecn_ecnapply h, ecn_ecnapplydetail d WHERE d.identcode = @IdentCode and d.ecntype = 2 and d.partid = @PartId and d.applyid = h.applyid and h.status <> 4 ";
		
		/// <summary>
		/// Returns a count of the rows with this applyid, so a nonzero result means the application
		/// exists.
		/// </summary>
		public const string SQLCEcnApply_IsHaveAuth = "select count(1) from ecn_ecnapply where applyid = @applyid ";
		
		public const string SQLCEcnApply_GetApplyProcess = "SELECT aa.ApplyId,aa.DocCode,aa.DocDate,aa.Status,aa.AuditStatus, aa.GradeId,aa.ReasonId,aa.EmplCode,aa.PlanAuditDate,aa.PlanReleaseDate,aa.Auditor,aa.AuditDate,aa.Submitor,aa.SubmitDate,aa.Releaser,aa.ReleaseDate,aa.Status,aa.AuditStatus, aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts , aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 ,aa.VTid,p.cPersonName,g.Description as GradeDesc, g.Grade as Grade, g.Code as GradeCode, d.cDepName, r.Code as ReasonCode,r.Description as ReasonDesc,aa.SubmitTime,aa.ReleaseTime,aa.CloseUser,aa.CloseDate,aa.CloseTime,aa.audittime, d.cdepcode as DeptCode, CONVERT(CHAR,Convert(MONEY,aa.Ufts),2) as Ufts1,aa.iReturnCount as ReturnCount  from ecn_ecnapply as aa  left outer join person as p on p.cPersonCode = aa.EmplCode left outer join ecn_ecnreason as r on r.ReasonId = aa.ReasonId  left outer join Department as d on d.cDepCode = p.cDepCode  left outer join ecn_ecngrade as g on g.GradeId = aa.GradeId  where aa.doccode>=@SCode and (aa.doccode<=@ECode or @ECode = '') and aa.DocDate>=@SDate and aa.DocDate<=@EDate  and coalesce(aa.EmplCode,'')>=@SEmpl and (coalesce(aa.EmplCode,'')<=@EEmpl or @EEmpl = '') and coalesce(d.cDepCode,'')>=@SDept and (coalesce(d.cDepCode,'') <= @EDept or @EDept = '') and g.Grade>=@SGrade and g.Grade<=@EGrade  and aa.PlanReleaseDate>=@SPDate and aa.PlanReleaseDate<=@EPDate  and aa.status in( @Status1, @Status2,@Status3) and aa.AuditStatus in( @AuditStatus1, @AuditStatus2, @AuditStatus3, @AuditStatus4)";
		
		public const string SQLCEcnApply_GetApplyByApplyDId_EcnApply = "select apply.* from ecn_ecnapply as apply inner join ecn_ecnapplydetail as t on t.applyid = apply.applyid  where apply.applyId=@ApplyId and t.applydid=@ApplyDId ";
		
		/// <summary>
		/// Returns the detail line's columns for the same join as the header query above. No row
		/// means the line does not belong to that application.
		/// </summary>
		public const string SQLCEcnApply_GetApplyByApplyDId_EcnApplyDetail = "select t.* from ecn_ecnapply as apply inner join ecn_ecnapplydetail as t on t.applyid = apply.applyid  where apply.applyId=@ApplyId and t.applydid=@ApplyDId ";
		
		public const string SQLCEcnApply_GetApplyByReferenceId_EcnApply = "select apply.* from ecn_ecnapply as apply inner join ecn_ecnapplydetail as t on t.applyid = apply.applyid  where t.EcnType=@EcnType and t.ReferenceId=@ReferenceId ";
		
		/// <summary>
		/// Returns the matching detail lines for the same EcnType and ReferenceId filter.
		/// </summary>
		public const string SQLCEcnApply_GetApplyByReferenceId_EcnApplyDetail = "select t.* from ecn_ecnapply as apply inner join ecn_ecnapplydetail as t on t.applyid = apply.applyid  where t.EcnType=@EcnType and t.ReferenceId=@ReferenceId ";
		
		/// <summary>
		/// Resolves a line id from a document code and line sequence number, together with its
		/// ApplyId.
		/// </summary>
		public const string SQLCEcnApply_GetApplyDIdBySortSeq = "select a.ApplyId , ApplyDId  from ecn_ecnapply a ,ecn_ecnapplydetail b  where  a.ApplyId = b.ApplyId and a.DocCode = @DocCode and b.SortSeq = @SortSeq ";
		
		/// <summary>
		/// Any returned row means the employee code exists in person.
		/// </summary>
		public const string SQLCEcnApply_IsEmplExist = "select * from person where cPersonCode=@EmplCode";
		
		public const string SQLCEcnApply_GetApplyHeadRefI = "select aa.ApplyId, DocCode, DocDate,b.Grade, b.Description as GradeDesc,c.Description as ReasonDesc, d.cPersonName as EmplName, e.cDepName as DeptName, aa.PlanAuditDate, aa.PlanReleaseDate , aa.Define1 AS Define1, aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16  from ecn_ecnapply aa left outer join ecn_ecngrade b on aa.GradeId = b.GradeId left outer join ecn_ecnreason c on aa.ReasonId = c.ReasonId left outer join person d on aa.EmplCode = d.cPersonCode left outer join department e on d.cDepCode = e.cDepCode where aa.Status = 3 and aa.DocCode between coalesce(@SCode,'') and coalesce(@ECode,'zzzzzzzzzzzzzzzzzzzzzzzzzzzzzz') and ((coalesce(@EmplCode,'') = '' or aa.EmplCode = @EmplCode) and aa.PlanReleaseDate Between coalesce(@SRDate,'1900-1-1') and coalesce(@ERDate,'2099-12-31') and (@Grade = -1 or b.Grade = @Grade))";
		
		/// <summary>
		/// Returns the lines of one application for one EcnType with part and inventory details.
		/// Lines whose part or inventory row is missing are left out by the inner joins.
		/// </summary>
		public const string SQLCEcnApply_GetApplyBodyRefI = "select a.ApplyDId,a.SortSeq,a.NewFlag,a.Version,a.VersionDesc,a.VersionEffDate,a.IdentCode,a.IdentDesc,b.InvCode,c.cInvName,c.cInvStd,b.Free1,b.Free2,b.Free3,b.Free4,b.Free5,b.Free6,b.Free7,b.Free8,b.Free9,b.Free10, c.cInvAddCode,c.cInvDefine1,c.cInvDefine2,c.cInvDefine3,c.cInvDefine4,c.cInvDefine5,c.cInvDefine6,c.cInvDefine7,c.cInvDefine8,c.cInvDefine9,c.cInvDefine10,c.cInvDefine11,c.cInvDefine12,c.cInvDefine13, c.cInvDefine14,c.cInvDefine15,c.cInvDefine16 from ecn_ecnapplydetail a,bas_part b, inventory c where a.ApplyId = @Id and a.EcnType = @EcnType and a.PartId = b.PartId and b.InvCode = c.cInvCode";
		
		/// <summary>
		/// Reads AuditStatus by document code rather than by id.
		/// </summary>
		public const string SQLCEcnApply_GetAuditStatusByDocCode = "select AuditStatus from ecn_ecnapply where DocCode = @DocCode";
		
		/// <summary>
		/// Raises iReturnCount by one only while Ufts still matches. A stale Ufts updates nothing.
		/// </summary>
		public const string SQLCEcnApply_Return = "update ecn_ecnapply set iReturnCount = iReturnCount + 1 where applyid = @ApplyId and ufts = @Ufts";
		
		/// <summary>
		/// Raises iReturnCount by one with no Ufts guard, so it succeeds whatever the current
		/// version.
		/// </summary>
		public const string SQLCEcnApply_Reject = "update ecn_ecnapply set iReturnCount = iReturnCount + 1 where applyid = @ApplyId";
		
		/// <summary>
		/// Returns a row holding 1 when a note already uses this document code.
		/// </summary>
		public const string SQLCEcnNote_IsExistCode = "select 1 from ecn_ecnnote where doccode = @Code";
		
		/// <summary>
		/// Sets a note's document code without a version check.
		/// </summary>
		public const string SQLCEcnNote_UpdDocNo = "update ecn_ecnnote set doccode = @Code where noteid = @Id";
		
		/// <summary>
		/// Reads one note header by id, including Ufts for the guarded update and delete.
		/// </summary>
		public const string SQLCEcnNote_DefaultSelectEcnNote = "SELECT NoteId AS NoteId, ApplyId AS ApplyId, ApplyDId AS ApplyDId, DocCode AS DocCode, DocDate AS DocDate, EmplCode AS EmplCode, DeptCode AS DeptCode , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid FROM ecn_ecnnote EcnNote WHERE (NoteId = @NoteId)";
		
		/// <summary>
		/// Deletes a note header only while its Ufts is unchanged. Detail rows are removed by their
		/// own statement.
		/// </summary>
		public const string SQLCEcnNote_DefaultDeleteEcnNote = "DELETE FROM ecn_ecnnote WHERE (NoteId = @NoteId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Inserts a note header. NoteId comes from the caller and Ufts from the database.
		/// </summary>
		public const string SQLCEcnNote_DefaultInsertEcnNote = "INSERT INTO ecn_ecnnote(NoteId, ApplyId, ApplyDId, DocCode, DocDate, EmplCode, DeptCode , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 , VTid ) values (@NoteId, @ApplyId, @ApplyDId, @DocCode, @DocDate, @EmplCode, @DeptCode , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 , @VTid )";
		
		/// <summary>
		/// Rewrites all header fields, including the Create fields and the linked ApplyId and
		/// ApplyDId, guarded by Ufts.
		/// </summary>
		public const string SQLCEcnNote_DefaultUpdateEcnNote = "UPDATE ecn_ecnnote SET ApplyId = @ApplyId, ApplyDId = @ApplyDId, DocCode = @DocCode, DocDate = @DocDate, EmplCode = @EmplCode, DeptCode = @DeptCode , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 , VTid = @VTid WHERE NoteId = @NoteId AND ( Ufts = @Ufts )";
		
		/// <summary>
		/// Reads one note line by its own id. SQLCEcnNote_SelectEcnNoteDetail_All reads all lines
		/// of a note.
		/// </summary>
		public const string SQLCEcnNote_DefaultSelectEcnNoteDetail = "SELECT NoteDId AS NoteDId, NoteId AS NoteId, SortSeq AS SortSeq, Remark AS Remark, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM ecn_ecnnotedetail EcnNoteDetail WHERE (NoteDId = @NoteDId)";
		
		/// <summary>
		/// Deletes one note line when its Ufts still matches.
		/// </summary>
		public const string SQLCEcnNote_DefaultDeleteEcnNoteDetail = "DELETE FROM ecn_ecnnotedetail WHERE (NoteDId = @NoteDId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Inserts a note line. Both NoteDId and NoteId come from the caller.
		/// </summary>
		public const string SQLCEcnNote_DefaultInsertEcnNoteDetail = "INSERT INTO ecn_ecnnotedetail(NoteDId, NoteId, SortSeq, Remark , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 ) values (@NoteDId, @NoteId, @SortSeq, @Remark , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 )";
		
		/// <summary>
		/// Updates a note line, including which note it belongs to, guarded by Ufts.
		/// </summary>
		public const string SQLCEcnNote_DefaultUpdateEcnNoteDetail = "UPDATE ecn_ecnnotedetail SET NoteId = @NoteId, SortSeq = @SortSeq, Remark = @Remark , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37  WHERE NoteDId = @NoteDId AND ( Ufts = @Ufts )";
		
		/// <summary>
		/// Note navigation follows DocCode order. An empty table returns no row.
		/// </summary>
		public const string SQLCEcnNote_FirstNoteId = "SELECT top 1 noteid FROM ecn_ecnnote order by doccode asc ";
		
		public const string SQLCEcnNote_PrevNoteId = "select top 1 noteid from ecn_ecnnote where doccode < @DocCode order by doccode desc";
		
		public const string SQLCEcnNote_NextNoteId = "select top 1 noteid from ecn_ecnnote where doccode > @DocCode order by doccode asc";
		
		/// <summary>
		/// Returns the note with the highest DocCode.
		/// </summary>
		public const string SQLCEcnNote_LastNoteId = "SELECT top 1 noteid FROM ecn_ecnnote order by doccode desc";
		
		/// <summary>
		/// Returns the note id under the column name Id.
		/// </summary>
		public const string SQLCEcnNote_GetNoteIdByDocCode = "SELECT NoteId As Id FROM ecn_ecnnote WHERE DocCode = @DocCode";
		
		/// <summary>
		/// Any returned row means the employee code is known.
		/// </summary>
		public const string SQLCEcnNote_IsEmplExist = "select * from person where cPersonCode=@EmplCode";
		
		/// <summary>
		/// Any returned row means the department code is known.
		/// </summary>
		public const string SQLCEcnNote_IsDeptExist = "select * from Department where cDepCode=@DeptCode";
		
		public const string SQLCEcnNote_IsApplyExist = "select * from ecn_ecnapply a ,ecn_ecnapplydetail b where a.applyid=b.applyid and a.applyid=@ApplyId and b.applyDid=@ApplyDId";
		
		/// <summary>
		/// Returns every line of one note. There is no ORDER BY, so callers needing SortSeq order
		/// must sort themselves.
		/// </summary>
		public const string SQLCEcnNote_SelectEcnNoteDetail_All = "SELECT NoteDId AS NoteDId, NoteId AS NoteId, SortSeq AS SortSeq, Remark AS Remark, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM ecn_ecnnotedetail EcnNoteDetail WHERE (NoteId = @NoteId)";
		
		/// <summary>
		/// Lists the notes of one application line with person, department and creator names. The
		/// creator comes from UA_User in the UFSystem database through an inner join, so a note
		/// whose CreateUser has no user row there is not listed.
		/// </summary>
		public const string SQLCEcnNote_SelectEcnNotesByApply = "select e.NoteId,e.DocCode,e.DocDate,p.cPersonName as EmployeeName,d.cDepname as DeptName,u.cUser_Name as CreateUser  from ecn_ecnnote as e  left outer join person as p on p.cPersonCode = e.EmplCode  left outer join Department as d on d.cDepCode = e.DeptCode  inner join  UFSystem..UA_User as u on u.cUser_Id = e.CreateUser  where e.applydid = @applydid";
		
		/// <summary>
		/// Writes the reference id onto one line, using UPDATE ... FROM to join the line to its
		/// header. It takes effect only when the line's Ufts matches and the header Status is 1,
		/// the value Open and UnSubmit write. Otherwise zero rows change.
		/// </summary>
		public const string SQLCEcnProcess_BindEcnRefToApply = "UPDATE ecn_ecnapplydetail SET ecn_ecnapplydetail.ReferenceId = @ReferenceId from ecn_ecnapply,ecn_ecnapplydetail WHERE ecn_ecnapplydetail.ApplyDId = @ApplyDId and ecn_ecnapplydetail.Ufts = @Ufts and ecn_ecnapply.applyid = ecn_ecnapplydetail.applyid and ecn_ecnapply.status = 1";
		
		/// <summary>
		/// Runs the stored procedure Usp_ECN_ReleaseProcess with four positional arguments. Their
		/// order must match the procedure's parameter order.
		/// </summary>
		public const string SQLCEcnProcess_ReleaseProcess = "exec Usp_ECN_ReleaseProcess @v_AccId,@v_ApplyId,@v_createuser,@v_createdate";
		
		public const string SQLCEcnProcess_GetPlanPeriodSDate = "select min(m.FUCD) from mom_remorder m,mom_orderdetail m1,inventory i where m.MoDId = m1.MoDId and i.cInvCode = m1.InvCode and (@MpsFlag = 1 and i.bMPS = 1 or @MpsFlag = 2 and i.bMPS = 0)";
		
		/// <summary>
		/// Runs Usp_BO_DelEcnProuting with no arguments.
		/// </summary>
		public const string SQLCEcnProcess_DelEcnProutingById = "Exec Usp_BO_DelEcnProuting";
		
		/// <summary>
		/// The BOM parent is stored on the ecn_bom row itself, so this reads ParentId and
		/// ParentScrap from that row. A constant AutoId of '0' keeps the shape of the parent
		/// record.
		/// </summary>
		public const string SQLCEcnBom_DefaultSelectBomParent = "SELECT '0' as AutoId,EBomId AS BomId, ParentId AS ParentId, ParentScrap AS ParentScrap,Ufts AS Ufts FROM ecn_bom BomParent WHERE (EBomId = @EBomId)";
		
		public const string SQLCEcnBom_DefaultInsertBomParent = "UPDATE ecn_bom SET ParentId = @ParentId, ParentScrap = @ParentScrap WHERE (EBomId = @BomId)";
		
		/// <summary>
		/// Same text as the insert. There is no Ufts guard.
		/// </summary>
		public const string SQLCEcnBom_DefaultUpdateBomParent = "UPDATE ecn_bom SET ParentId = @ParentId, ParentScrap = @ParentScrap WHERE (EBomId = @BomId)";
		
		public const string SQLCEcnBom_DefaultDeleteBomParent = "";
		
		/// <summary>
		/// Reads the components of one BOM copy in SortSeq order. SubFlag is 1 when at least one
		/// substitute row exists for the component: the subquery yields 1 or NULL, and ISNULL turns
		/// NULL into 0.
		/// </summary>
		public const string SQLCEcnBom_DefaultSelectComponent = "SELECT OpComponentId AS OpComponentId, EBomId AS BomId, SortSeq AS SortSeq, OpSeq AS OpSeq, ComponentId AS ComponentId, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, FVFlag AS FVFlag, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, CompScrap AS CompScrap, ByproductFlag AS ByproductFlag, OptionsId AS OptionsId, Ufts AS Ufts, AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , Remark, ISNULL((Select Top 1 1 from ecn_opcomponentsub where ecn_opcomponentsub.OpComponentId = ecn_opcomponent.OpComponentId),0) as SubFlag FROM ecn_opcomponent WHERE (EBomId = @EBomId) order by SortSeq";
		
		public const string SQLCEcnBom_DefaultInsertComponent = "INSERT INTO ecn_opcomponent(OpComponentId,EBomId, SortSeq, OpSeq, ComponentId, EffBegDate, EffEndDate, FVFlag, BaseQtyN, BaseQtyD, CompScrap, ByproductFlag, OptionsId,AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 , Remark) values (@OpComponentId,@BomId, @SortSeq, @OpSeq, @ComponentId, @EffBegDate, @EffEndDate, @FVFlag, @BaseQtyN, @BaseQtyD, @CompScrap, @ByproductFlag, @OptionsId, @AuxUnitCode, @ChangeRate, @AuxBaseQtyN, @ProductType , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 ,@Remark) ";
		
		/// <summary>
		/// Updates every component field, including its owning BOM, guarded by Ufts.
		/// </summary>
		public const string SQLCEcnBom_DefaultUpdateComponent = "UPDATE ecn_opcomponent SET EBomId = @BomId, SortSeq = @SortSeq, OpSeq = @OpSeq, ComponentId = @ComponentId, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, FVFlag = @FVFlag, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, CompScrap = @CompScrap, ByproductFlag = @ByproductFlag, OptionsId = @OptionsId, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate, AuxBaseQtyN = @AuxBaseQtyN, ProductType = @ProductType , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 , Remark = @Remark WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts) ";
		
		/// <summary>
		/// Deletes one component when its Ufts matches. Its locations and substitutes have their
		/// own delete statements.
		/// </summary>
		public const string SQLCEcnBom_DefaultDeleteComponent = "DELETE FROM ecn_opcomponent WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Inserts one location row for a component. No Ufts is supplied.
		/// </summary>
		public const string SQLCEcnBom_DefaultInsertComponentLocs = "INSERT INTO ecn_opcomponentloc(LocationId,OpComponentId, SortSeq, Loc) values (@LocationId,@OpComponentId, @SortSeq, @Loc) ";
		
		/// <summary>
		/// Updates a location row, guarded by Ufts.
		/// </summary>
		public const string SQLCEcnBom_DefaultUpdateComponentLocs = "UPDATE ecn_opcomponentloc SET OpComponentId = @OpComponentId, SortSeq = @SortSeq, Loc = @Loc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts) ";
		
		/// <summary>
		/// Returns the locations of a single component.
		/// </summary>
		public const string SQLCEcnBom_DefaultSelectComponentLocs = "SELECT LocationId AS LocationId, OpComponentId AS OpComponentId, SortSeq AS SortSeq, Loc AS Loc, Ufts AS Ufts FROM ecn_opcomponentloc ComponentLocs WHERE (OpComponentId = @OpComponentId)";
		
		/// <summary>
		/// Deletes a location row only while its Ufts is unchanged.
		/// </summary>
		public const string SQLCEcnBom_DefaultDeleteComponentLocs = "DELETE FROM ecn_opcomponentloc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Returns the locations of every component in one BOM copy by joining through
		/// ecn_opcomponent on EBomId.
		/// </summary>
		public const string SQLCEcnBom_SelectComponentLocs_All = "SELECT ecn_opcomponentloc.LocationId AS LocationId, ecn_opcomponentloc.OpComponentId AS OpComponentId, ecn_opcomponentloc.SortSeq AS SortSeq, ecn_opcomponentloc.Loc AS Loc, ecn_opcomponentloc.Ufts AS Ufts  FROM ecn_opcomponent, ecn_opcomponentloc  WHERE (ecn_opcomponent.EBomId = @EBomId) AND (ecn_opcomponentloc.OpComponentId = ecn_opcomponent.OpComponentId)";
		
		/// <summary>
		/// Returns the substitutes of a single component, including ReplaceFlag.
		/// </summary>
		public const string SQLCEcnBom_DefaultSelectComponentSubs = "SELECT ComponentSubId AS ComponentSubId, OpComponentId AS OpComponentId, Sequence AS Sequence, PartId AS PartId, Factor AS Factor, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, Ufts AS Ufts,ReplaceFlag as ReplaceFlag , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM ecn_opcomponentsub ComponentSubstitutes WHERE (OpComponentId = @OpComponentId)";
		
		/// <summary>
		/// Inserts a substitute. ComponentSubId is supplied by the caller.
		/// </summary>
		public const string SQLCEcnBom_DefaultInsertComponentSubs = "INSERT INTO ecn_opcomponentsub(ComponentSubId,OpComponentId, Sequence, PartId, Factor, EffBegDate, EffEndDate, ReplaceFlag , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37  ) values (@ComponentSubId,@OpComponentId, @Sequence, @PartId, @Factor, @EffBegDate, @EffEndDate, @ReplaceFlag , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37  ) ";
		
		/// <summary>
		/// Updates a substitute, guarded by Ufts.
		/// </summary>
		public const string SQLCEcnBom_DefaultUpdateComponentSubs = "UPDATE ecn_opcomponentsub SET OpComponentId = @OpComponentId, Sequence = @Sequence, PartId = @PartId, Factor = @Factor, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, ReplaceFlag = @ReplaceFlag , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37  WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)  ";
		
		/// <summary>
		/// Deletes a substitute only while its Ufts matches.
		/// </summary>
		public const string SQLCEcnBom_DefaultDeleteComponentSubs = "DELETE FROM ecn_opcomponentsub WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Returns the substitutes of every component in one BOM copy.
		/// </summary>
		public const string SQLCEcnBom_SelectComponentSubs_All = "SELECT aa.ComponentSubId AS ComponentSubId, aa.OpComponentId AS OpComponentId, aa.Sequence AS Sequence, aa.PartId AS PartId, aa.Factor AS Factor, aa.EffBegDate AS EffBegDate, aa.EffEndDate AS EffEndDate, aa.Ufts AS Ufts, ReplaceFlag as ReplaceFlag , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37  FROM ecn_opcomponent a, ecn_opcomponentsub aa WHERE (a.EBomId = @EBomId) AND (aa.OpComponentId = a.OpComponentId)";
		
		/// <summary>
		/// Reads one option record by OptionsId. A component points at it through its OptionsId
		/// column.
		/// </summary>
		public const string SQLCEcnBom_DefaultSelectComponentOption = "SELECT OptionsId AS OptionsId, Offset AS Offset, WIPType AS WIPType, AccuCostFlag AS AccuCostFlag, DrawDeptCode AS DrawDeptCode, Whcode AS Whcode, OptionalFlag AS OptionalFlag, MutexRule AS MutexRule, PlanFactor AS PlanFactor, Ufts AS Ufts FROM ecn_opcomponentopt ComponentOption WHERE (OptionsId = @OptionsId) ";
		
		/// <summary>
		/// Inserts an option record under the caller's OptionsId.
		/// </summary>
		public const string SQLCEcnBom_DefaultInsertComponentOption = "INSERT INTO ecn_opcomponentopt(OptionsId,Offset, WIPType, AccuCostFlag, DrawDeptCode, Whcode, OptionalFlag, MutexRule, PlanFactor) values (@OptionsId,@Offset, @WIPType, @AccuCostFlag, @DrawDeptCode, @Whcode, @OptionalFlag, @MutexRule, @PlanFactor) ";
		
		/// <summary>
		/// Updates an option record, guarded by Ufts.
		/// </summary>
		public const string SQLCEcnBom_DefaultUpdateComponentOption = "UPDATE ecn_opcomponentopt SET Offset = @Offset, WIPType = @WIPType, AccuCostFlag = @AccuCostFlag, DrawDeptCode = @DrawDeptCode, Whcode = @Whcode, OptionalFlag = @OptionalFlag, MutexRule = @MutexRule, PlanFactor = @PlanFactor WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts) ";
		
		/// <summary>
		/// Deletes an option record when its Ufts matches.
		/// </summary>
		public const string SQLCEcnBom_DefaultDeleteComponentOption = "DELETE FROM ecn_opcomponentopt WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// DISTINCT collapses the duplicates that appear when more than one component of the BOM
		/// points at the same OptionsId.
		/// </summary>
		public const string SQLCEcnBom_SelectComponentOption_All = "SELECT distinct ecn_opcomponentopt.OptionsId AS OptionsId, ecn_opcomponentopt.Offset AS Offset, ecn_opcomponentopt.WIPType AS WIPType, ecn_opcomponentopt.AccuCostFlag AS AccuCostFlag, ecn_opcomponentopt.DrawDeptCode AS DrawDeptCode, ecn_opcomponentopt.Whcode AS WhCode, ecn_opcomponentopt.OptionalFlag AS OptionalFlag, ecn_opcomponentopt.MutexRule AS MutexRule, ecn_opcomponentopt.PlanFactor AS PlanFactor, ecn_opcomponentopt.Ufts AS Ufts  FROM ecn_opcomponent, ecn_opcomponentopt  WHERE (ecn_opcomponent.EBomId = @EBomId) AND (ecn_opcomponentopt.OptionsId = ecn_opcomponent.OptionsId)";

        /// <summary>
        /// Lists the BOM copies of one parent part for a given BomType with the part's engineering
        /// figure number. The T-SQL name = expression form renames EBomId to BomId and the version
        /// fields.
        /// </summary>
        public const string SQLCEcnBom_GetBomDsByPartIdInterface = @"select BomId = b.EBomId,b.ParentId,b.ParentScrap,b.Version,Description=b.VersionDesc,VerEffDate=b.VersionEffDate,
									b.IdentCode,b.IdentDesc,p.cBasEngineerFigNo
									from ecn_bom b,bas_part p 
									where b.ParentId = p.PartId and b.ParentId = @PartId and b.BomType = @BomType
									";

        public const string SQLCEcnBom_GetComponentDsInterface = @"select b.ComponentId,b.OpSeq,InvCode=i.cInvCode, InvAddCode = i.cInvAddCode,InvName=i.cInvName,
									InvStd=i.cInvStd,EngineerFigNo=a.cBasEngineerFigNo,a.Free1,a.Free2,a.Free3,a.Free4,a.Free5,a.Free6,a.Free7,a.Free8,a.Free9,a.Free10,
									ComUnitName = c.cComUnitName,
									b.EffBegDate,b.EffEndDate,InvDefine1=i.cInvDefine1,InvDefine2=i.cInvDefine2,InvDefine3=i.cInvDefine3,
									InvDefine4=i.cInvDefine4,InvDefine5=i.cInvDefine5,InvDefine6=i.cInvDefine6,InvDefine7=i.cInvDefine7,InvDefine8=i.cInvDefine8,
									InvDefine9=i.cInvDefine9,InvDefine10=i.cInvDefine10,InvDefine11=i.cInvDefine11,InvDefine12=i.cInvDefine12,InvDefine13=i.cInvDefine13,
									InvDefine14=i.cInvDefine14,InvDefine15=i.cInvDefine15,InvDefine16=i.cInvDefine16,b.FVFlag,
									d.WIPType,b.CompScrap,b.BaseQtyN,b.BaseQtyD,
									Qty = (case b.FVFlag 
											when 0 then round( b.BaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100),@Scale) 
											else round(b.BaseQtyN / b.BaseQtyD *
									( 1 + b.CompScrap/100) / (1 - h.ParentScrap/100),@Scale) end)
									from ecn_opcomponent b 
									inner join ecn_bom h on b.EBomId = h.EBomId 
									inner join bas_part a on b.ComponentId = a.PartId 
									inner join inventory i on a.InvCode = i.cInvCode 
									inner join ComputationUnit c on i.cComUnitCode = c.cComunitCode 
									left outer join ecn_opcomponentopt d on d.OptionsId = b.OptionsId
									where b.EBomId = @BomId ";
		
		/// <summary>
		/// Standard-BOM navigation walks every ecn_bom row by numeric EBomId. The result is NULL on
		/// an empty table.
		/// </summary>
		public const string SQLCEcnStandardBom_FirstBomId = "SELECT min(EBomId) FROM ecn_bom";
		
		/// <summary>
		/// Largest EBomId below the current one. NULL at the first.
		/// </summary>
		public const string SQLCEcnStandardBom_PrevBomId = "SELECT max(EBomId) FROM ecn_bom WHERE EBomId < @EBomId";
		
		/// <summary>
		/// Smallest EBomId above the current one. NULL at the last.
		/// </summary>
		public const string SQLCEcnStandardBom_NextBomId = "SELECT min(EBomId) FROM ecn_bom WHERE EBomId > @EBomId";
		
		/// <summary>
		/// Returns the highest EBomId, or NULL when the table is empty.
		/// </summary>
		public const string SQLCEcnStandardBom_LastBomId = "SELECT max(EBomId) FROM ecn_bom";
		
		/// <summary>
		/// EBomId is returned as BomId, and the expression VersionEndDate = null adds a constant
		/// NULL column so the result has the shape the BOM record expects.
		/// </summary>
		public const string SQLCEcnStandardBom_DefaultSelectStandardBom = "SELECT EBomId AS BomId, BomType AS BomType, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate = null, IdentCode AS IdentCode, IdentDesc AS IdentDesc , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid FROM ecn_bom StandardBom WHERE (EBomId = @EBomId)";
		
		/// <summary>
		/// Inserts a BOM copy under the caller's EBomId. ParentId is set afterwards through the
		/// parent insert statement.
		/// </summary>
		public const string SQLCEcnStandardBom_DefaultInsertStandardBom = "INSERT INTO ecn_bom(EBomId,BomType, Version, VersionDesc, VersionEffDate, IdentCode, IdentDesc , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 ,VTid ) values (@BomId,@BomType, @Version, @VersionDesc, @VersionEffDate, @IdentCode, @IdentDesc , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 , @VTid ) ";
		
		/// <summary>
		/// This standard-BOM update leaves IdentCode and IdentDesc unchanged. The Create fields are
		/// overwritten and Ufts must match.
		/// </summary>
		public const string SQLCEcnStandardBom_DefaultUpdateStandardBom = "UPDATE ecn_bom SET BomType = @BomType, Version = @Version, VersionDesc = @VersionDesc, VersionEffDate = @VersionEffDate , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 , VTid = @VTid WHERE (EBomId = @BomId) AND (Ufts = @Ufts) ";
		
		/// <summary>
		/// Deletes a BOM copy only when its Ufts matches. Components, locations, substitutes and
		/// options are deleted by their own statements.
		/// </summary>
		public const string SQLCEcnStandardBom_DefaultDeleteStandardBom = "DELETE FROM ecn_bom WHERE (EBomId = @BomId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Returns the current highest Version for the parent under the column cnt. The result is
		/// NULL when the part has no BOM copy yet.
		/// </summary>
		public const string SQLCEcnStandardBom_GetEBomNextVersion = "SELECT Max(Version) as cnt from ecn_bom where parentid= @ParentId";
		
		/// <summary>
		/// Finds the BOM copy for a parent and version. A NULL stored version never matches.
		/// </summary>
		public const string SQLCEcnStandardBom_GetEBomIdByVersion = "SELECT ecn_bom.EBomId  FROM ecn_bom WHERE ( ecn_bom.ParentId = @ParentId ) AND  ( ecn_bom.Version = @Version )";
		
		/// <summary>
		/// Finds the BOM copy for a parent and effective date, compared exactly.
		/// </summary>
		public const string SQLCEcnStandardBom_GetEBomIdByVersionEffDate = "SELECT ecn_bom.EBomId  FROM ecn_bom WHERE ( ecn_bom.ParentId = @ParentId ) AND  ( ecn_bom.VersionEffDate = @VersionEffDate )";
		
		/// <summary>
		/// Finds application lines for a part and version. EcnType is not filtered, so routing
		/// lines with the same part and version are returned too.
		/// </summary>
		public const string SQLCEcnStandardBom_GetIdByParentVersion = "SELECT ApplyDid FROM ecn_ecnapplydetail WHERE ( PartId = @PartId ) AND ( Version = @Version ) ";
		
		/// <summary>
		/// The substitute-BOM navigation queries are the same text as the standard ones and walk
		/// every ecn_bom row, whatever its BomType.
		/// </summary>
		public const string SQLCEcnSubstituteBom_FirstBomId = "SELECT min(EBomId) FROM ecn_bom";
		
		/// <summary>
		/// Largest EBomId below the current one, or NULL at the first.
		/// </summary>
		public const string SQLCEcnSubstituteBom_PrevBomId = "SELECT max(EBomId) FROM ecn_bom WHERE EBomId < @EBomId";
		
		/// <summary>
		/// Smallest EBomId above the current one, or NULL at the last.
		/// </summary>
		public const string SQLCEcnSubstituteBom_NextBomId = "SELECT min(EBomId) FROM ecn_bom WHERE EBomId > @EBomId";
		
		/// <summary>
		/// Highest EBomId over the whole table.
		/// </summary>
		public const string SQLCEcnSubstituteBom_LastBomId = "SELECT max(EBomId) FROM ecn_bom";
		
		/// <summary>
		/// Same columns as the standard select, with a constant NULL VersionEndDate.
		/// </summary>
		public const string SQLCEcnSubstituteBom_DefaultSelectStandardBom = "SELECT EBomId AS BomId, BomType AS BomType, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate = null, IdentCode AS IdentCode, IdentDesc AS IdentDesc , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 ,VTid FROM ecn_bom StandardBom WHERE (EBomId = @EBomId)";
		
		/// <summary>
		/// Same insert as the standard BOM, including IdentCode and IdentDesc.
		/// </summary>
		public const string SQLCEcnSubstituteBom_DefaultInsertStandardBom = "INSERT INTO ecn_bom(EBomId,BomType, Version, VersionDesc, VersionEffDate, IdentCode, IdentDesc, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 ,VTid) values (@BomId,@BomType, @Version, @VersionDesc, @VersionEffDate, @IdentCode, @IdentDesc, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 ,@VTid ) ";
		
		/// <summary>
		/// Unlike the standard update, this one also rewrites IdentCode and IdentDesc but leaves
		/// VTid untouched. It is guarded by Ufts.
		/// </summary>
		public const string SQLCEcnSubstituteBom_DefaultUpdateStandardBom = "UPDATE ecn_bom SET BomType = @BomType, Version = @Version, VersionDesc = @VersionDesc, VersionEffDate = @VersionEffDate, IdentCode = @IdentCode, IdentDesc = @IdentDesc , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16  WHERE (EBomId = @BomId) AND (Ufts = @Ufts) ";
		
		/// <summary>
		/// Deletes a BOM copy when its Ufts matches.
		/// </summary>
		public const string SQLCEcnSubstituteBom_DefaultDeleteStandardBom = "DELETE FROM ecn_bom WHERE (EBomId = @BomId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// coalesce turns a NULL IdentCode into an empty string, so passing '' finds the copy that
		/// has no ident code.
		/// </summary>
		public const string SQLCEcnSubstituteBom_GetEBomIdByIdent = "SELECT ecn_bom.EBomId  FROM ecn_bom WHERE ( ecn_bom.ParentId = @ParentId ) AND  ( coalesce(ecn_bom.identCode,'') = @IdentCode )";
		
		/// <summary>
		/// Counts standard routing copies (RType 1) for this part and version. A nonzero count
		/// means the version is already taken.
		/// </summary>
		public const string SQLCEcnStdPRouting_IsValidPartVersion = "select count(1) from ecn_prouting where PartId = @PartId and Version = @Version and RType = 1";
		
		/// <summary>
		/// Renames the ecn columns to the PRouting names the routing record expects. It adds a
		/// fixed far-future VersionEndDate and constant zero Status and OrgStatus columns, which do
		/// not exist in ecn_prouting.
		/// </summary>
		public const string SQLCPRouting_DefaultSelectProuting = "SELECT EcnRoutingId AS PRoutingId, RType AS RountingType, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate = '2099-12-31' , IdentCode AS IdentCode, IdentDesc AS IdentDesc , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid, AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, 0 AS Status, 0 AS OrgStatus FROM ecn_prouting Prouting WHERE (EcnRoutingId = @PRoutingId)";
		
		/// <summary>
		/// Deletes a routing copy when its Ufts matches. Detail, inspection and resource rows have
		/// their own deletes.
		/// </summary>
		public const string SQLCPRouting_DefaultDeleteProuting = "DELETE FROM ecn_prouting WHERE (EcnRoutingId = @PRoutingId) AND (Ufts = @Ufts)";
		
		public const string SQLCPRouting_DefaultInsertProuting = "INSERT INTO ecn_prouting(EcnRoutingId, RType, Version, VersionDesc, VersionEffDate, IdentCode, IdentDesc, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 , VTid, AuxUnitCode, ChangeRate ) values (@PRoutingId, @RountingType, @Version, @VersionDesc, @VersionEffDate, @IdentCode, @IdentDesc , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 , @VTid, @AuxUnitCode, @ChangeRate)";
		
		/// <summary>
		/// Rewrites the routing header, including the Create fields, guarded by Ufts. PartId is not
		/// set here.
		/// </summary>
		public const string SQLCPRouting_DefaultUpdateProuting = "UPDATE ecn_prouting SET RType = @RountingType, Version = @Version, VersionDesc = @VersionDesc, VersionEffDate = @VersionEffDate, IdentCode = @IdentCode, IdentDesc = @IdentDesc, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 , VTid = @VTid, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate WHERE EcnRoutingId = @PRoutingId AND ( Ufts = @Ufts )";
		
		/// <summary>
		/// The routing's part sits on the ecn_prouting row itself, so the part list holds at most
		/// this one row, with constant AutoId and SharingPartId.
		/// </summary>
		public const string SQLCPRouting_SelectProutingPart_All = "SELECT '0' as AutoId, EcnRoutingId AS PRoutingId, PartId AS PartId,0 AS SharingPartId, Ufts AS Ufts FROM ecn_prouting ProutingPart WHERE (EcnRoutingId = @PRoutingId)";
		
		/// <summary>
		/// Same query as the list version, returning the single part row of a routing copy.
		/// </summary>
		public const string SQLCPRouting_DefaultSelectProutingPart = "SELECT '0' as AutoId,  EcnRoutingId AS PRoutingId, PartId AS PartId,0 AS SharingPartId, Ufts AS Ufts FROM ecn_prouting ProutingPart WHERE (EcnRoutingId = @PRoutingId)";
		
		public const string SQLCPRouting_DefaultDeleteProutingPart = " ";
		
		/// <summary>
		/// Inserting a part updates PartId on the existing ecn_prouting row. There is no Ufts
		/// guard.
		/// </summary>
		public const string SQLCPRouting_DefaultInsertProutingPart = "UPDATE ecn_prouting SET PartId = @PartId WHERE EcnRoutingId = @PRoutingId";
		
		/// <summary>
		/// Same text as the part insert.
		/// </summary>
		public const string SQLCPRouting_DefaultUpdateProutingPart = "UPDATE ecn_prouting SET PartId = @PartId WHERE EcnRoutingId = @PRoutingId";
		
		/// <summary>
		/// Returns all operation lines of a routing copy in OpSeq order, with the ecn column names
		/// renamed to the PRouting names.
		/// </summary>
		public const string SQLCPRouting_SelectProutingDetail_All = "SELECT EcnRoutingDId AS PRoutingDId, EcnRoutingId AS PRoutingId, OpSeq AS OpSeq, OperationId AS OperationId, Description AS Description, WcId AS WcId, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, SubFlag AS SubFlag, SVendorCode AS SVendorCode, RltOptionFlag AS RltOptionFlag, LtPercent AS LtPercent, Remark AS Remark, RoutingInspId AS PRoutinginspId, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, DeliveryDays AS DeliveryDays FROM ecn_proutingdetail ProutingDetail WHERE (EcnRoutingId = @PRoutingId) order by OpSeq";
		
		/// <summary>
		/// Reads one operation line by its own id. ORDER BY has no effect on the single row.
		/// </summary>
		public const string SQLCPRouting_DefaultSelectProutingDetail = "SELECT EcnRoutingDId AS PRoutingDId, EcnRoutingId AS PRoutingId, OpSeq AS OpSeq, OperationId AS OperationId, Description AS Description, WcId AS WcId, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, SubFlag AS SubFlag, SVendorCode AS SVendorCode, RltOptionFlag AS RltOptionFlag, LtPercent AS LtPercent, Remark AS Remark, RoutinginspId AS PRoutinginspId, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, DeliveryDays AS DeliveryDays FROM ecn_proutingdetail ProutingDetail WHERE (EcnRoutingDId = @PRoutingDId) order by OpSeq";
		
		/// <summary>
		/// Deletes one operation line when its Ufts matches.
		/// </summary>
		public const string SQLCPRouting_DefaultDeleteProutingDetail = "DELETE FROM ecn_proutingdetail WHERE (EcnRoutingDId = @PRoutingDId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Inserts an operation line. RoutingInspId links it to an inspection row that is stored
		/// separately.
		/// </summary>
		public const string SQLCPRouting_DefaultInsertProutingDetail = "INSERT INTO ecn_proutingdetail(EcnRoutingDId, EcnRoutingId, OpSeq, Description, WcId, EffBegDate, EffEndDate, SubFlag, SVendorCode, RltOptionFlag, LtPercent, Remark, RoutingInspId,OperationId , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 , ReportFlag, BFFlag, FeeFlag, PlanSubFlag, AuxUnitCode, ChangeRate, DeliveryDays)  values (@PRoutingDId, @PRoutingId, @OpSeq, @Description, @WcId, @EffBegDate, @EffEndDate, @SubFlag, @SVendorCode, @RltOptionFlag, @LtPercent, @Remark, @PRoutinginspId,@OperationId , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 , @ReportFlag, @BFFlag, @FeeFlag, @PlanSubFlag, @AuxUnitCode, @ChangeRate, @DeliveryDays)";
		
		/// <summary>
		/// Updates an operation line, including its owning routing and inspection link, guarded by
		/// Ufts.
		/// </summary>
		public const string SQLCPRouting_DefaultUpdateProutingDetail = "UPDATE ecn_proutingdetail SET EcnRoutingId = @PRoutingId, OpSeq = @OpSeq, Description = @Description, WcId = @WcId, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, SubFlag = @SubFlag, SVendorCode = @SVendorCode, RltOptionFlag = @RltOptionFlag, LtPercent = @LtPercent, Remark = @Remark, RoutingInspId = @PRoutinginspId, OperationId = @OperationId , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 , ReportFlag = @ReportFlag, BFFlag = @BFFlag, FeeFlag = @FeeFlag, PlanSubFlag = @PlanSubFlag, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate, DeliveryDays = @DeliveryDays WHERE EcnRoutingDId = @PRoutingDId AND ( Ufts = @Ufts )";
		
		/// <summary>
		/// Reaches inspection rows through the operation lines of one routing, joining on
		/// RoutingInspId. Lines without an inspection row contribute nothing.
		/// </summary>
		public const string SQLCPRouting_SelectProutingDInsp_All = "SELECT ProutingDInsp.RoutingInspId AS PRoutinginspId, ProutingDInsp.QtMethod AS QtMethod, ProutingDInsp.DtMethod AS DtMethod, ProutingDInsp.DtRate AS DtRate, ProutingDInsp.DtNum AS DtNum, ProutingDInsp.DtStyle AS DtStyle, ProutingDInsp.DtUnit AS DtUnit, ProutingDInsp.QtLevel AS QtLevel, ProutingDInsp.QcProjectId AS QcProjectId, ProutingDInsp.AqlVal AS AqlVal, ProutingDInsp.Ufts AS Ufts, ProutingDInsp.VTid AS VTid, ProutingDInsp.OpTransType AS OpTransType, ProutingDInsp.CruleCode AS CruleCode, ProutingDInsp.ItestRule AS ItestRule FROM ecn_proutingdinsp ProutingDInsp,ecn_proutingdetail ProutingDetail WHERE (ProutingDInsp.RoutingInspId = ProutingDetail.RoutinginspId) and (ProutingDetail.EcnRoutingId = @PRoutingId)";
		
		/// <summary>
		/// Reads one inspection row by its id.
		/// </summary>
		public const string SQLCPRouting_DefaultSelectProutingDInsp = "SELECT RoutingInspId AS PRoutinginspId, QtMethod AS QtMethod, DtMethod AS DtMethod, DtRate AS DtRate, DtNum AS DtNum, DtStyle AS DtStyle, DtUnit AS DtUnit, QtLevel AS QtLevel, QcProjectId AS QcProjectId, AqlVal AS AqlVal, Ufts AS Ufts, VTid AS VTid, OpTransType AS OpTransType, CruleCode AS CruleCode, ItestRule AS ItestRule FROM ecn_proutingdinsp ProutingDInsp WHERE (RoutingInspId = @PRoutinginspId)";
		
		/// <summary>
		/// Deletes an inspection row when its Ufts matches.
		/// </summary>
		public const string SQLCPRouting_DefaultDeleteProutingDInsp = "DELETE FROM ecn_proutingdinsp WHERE (RoutingInspId = @PRoutinginspId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Inserts an inspection row under the caller's RoutingInspId.
		/// </summary>
		public const string SQLCPRouting_DefaultInsertProutingDInsp = "INSERT INTO ecn_proutingdinsp(RoutingInspId, QtMethod, DtMethod, DtRate, DtNum, DtStyle, DtUnit, QtLevel, QcProjectId, AqlVal, VTid, OpTransType, CruleCode, ItestRule) values (@PRoutinginspId, @QtMethod, @DtMethod, @DtRate, @DtNum, @DtStyle, @DtUnit, @QtLevel, @QcProjectId, @AqlVal, @VTid, @OpTransType, @CruleCode, @ItestRule)";
		
		/// <summary>
		/// Updates an inspection row, guarded by Ufts.
		/// </summary>
		public const string SQLCPRouting_DefaultUpdateProutingDInsp = "UPDATE ecn_proutingdinsp SET QtMethod = @QtMethod, DtMethod = @DtMethod, DtRate = @DtRate, DtNum = @DtNum, DtStyle = @DtStyle, DtUnit = @DtUnit, QtLevel = @QtLevel, QcProjectId = @QcProjectId, AqlVal = @AqlVal, VTid = @VTid, OpTransType = @OpTransType, CruleCode = @CruleCode, ItestRule = @ItestRule WHERE RoutingInspId = @PRoutinginspId AND ( Ufts = @Ufts )";
		
		/// <summary>
		/// Reaches resource rows through the operation lines of one routing, joining on
		/// EcnRoutingDId.
		/// </summary>
		public const string SQLCPRouting_SelectProutingDRes_All = "SELECT ProutingDRes.RoutingResId AS PRoutingResId, ProutingDRes.EcnRoutingDId AS PRoutingDId, ProutingDRes.ResSeq AS ResSeq, ProutingDRes.ResId AS ResId, ProutingDRes.BaseType AS BaseType, ProutingDRes.BaseQtyN AS BaseQtyN, ProutingDRes.BaseQtyD AS BaseQtyD, ProutingDRes.PlanFlag AS PlanFlag, ProutingDRes.ResActivity AS ResActivity, ProutingDRes.Ufts AS Ufts, ProutingDRes.VTid AS VTid, ProutingDRes.ResQty AS ResQty, ProutingDRes.EffRate AS EffRate, ProutingDRes.FeeType AS FeeType FROM ecn_proutingdres ProutingDRes,ecn_proutingdetail ProutingDetail WHERE (ProutingDRes.EcnRoutingDId = ProutingDetail.EcnRoutingDId) and (ProutingDetail.EcnRoutingId = @PRoutingId)";
		
		/// <summary>
		/// Reads one resource row by its id.
		/// </summary>
		public const string SQLCPRouting_DefaultSelectProutingDRes = "SELECT RoutingResId AS PRoutingResId, EcnRoutingDId AS PRoutingDId, ResSeq AS ResSeq, ResId AS ResId, BaseType AS BaseType, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, PlanFlag AS PlanFlag, ResActivity AS ResActivity, Ufts AS Ufts, VTid AS VTid, ResQty AS ResQty, EffRate AS EffRate, FeeType AS FeeType FROM ecn_proutingdres ProutingDRes WHERE (RoutingResId = @PRoutingResId)";
		
		/// <summary>
		/// Deletes a resource row when its Ufts matches.
		/// </summary>
		public const string SQLCPRouting_DefaultDeleteProutingDRes = "DELETE FROM ecn_proutingdres WHERE (RoutingResId = @PRoutingResId) AND (Ufts = @Ufts)";
		
		/// <summary>
		/// Inserts a resource row under the caller's id and the owning operation line id.
		/// </summary>
		public const string SQLCPRouting_DefaultInsertProutingDRes = "INSERT INTO ecn_proutingdres(RoutingResId, EcnRoutingDId, ResSeq, ResId, BaseType, BaseQtyN, BaseQtyD, PlanFlag, ResActivity, VTid, ResQty, EffRate, FeeType) values (@PRoutingResId, @PRoutingDId, @ResSeq, @ResId, @BaseType, @BaseQtyN, @BaseQtyD, @PlanFlag, @ResActivity, @VTid, @ResQty, @EffRate, @FeeType)";
		
		/// <summary>
		/// Updates a resource row, including its owning line, guarded by Ufts.
		/// </summary>
		public const string SQLCPRouting_DefaultUpdateProutingDRes = "UPDATE ecn_proutingdres SET EcnRoutingDId = @PRoutingDId, ResSeq = @ResSeq, ResId = @ResId, BaseType = @BaseType, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, PlanFlag = @PlanFlag, ResActivity = @ResActivity, VTid = @VTid, ResQty = @ResQty, EffRate = @EffRate, FeeType = @FeeType WHERE RoutingResId = @PRoutingResId AND ( Ufts = @Ufts )";
		
		/// <summary>
		/// Returns the current highest routing Version for the part as cnt. The result is NULL when
		/// none exists.
		/// </summary>
		public const string SQLCEcnStdPRouting_GetRoutingNextVersion = "select Max(Version) as cnt from ecn_prouting where partid= @PartId";
		
		/// <summary>
		/// A NULL stored version compares as an empty string, so passing '' finds the routing copy
		/// without a version.
		/// </summary>
		public const string SQLCEcnStdPRouting_GetRoutingIdByVersion = "SELECT EcnRoutingId  FROM ecn_prouting WHERE ( PartId = @PartId ) AND  ( coalesce(Version,'') = @Version )";
		
		/// <summary>
		/// Finds the routing copy of a part with exactly this effective date.
		/// </summary>
		public const string SQLCEcnStdPRouting_GetRoutingIdByVersionEffDate = "SELECT EcnRoutingId  FROM ecn_prouting WHERE ( PartId = @PartId ) AND  ( @VersionEffDate =  VersionEffDate )";
		
		/// <summary>
		/// Routing navigation walks ecn_prouting by numeric id, whatever its RType.
		/// </summary>
		public const string SQLCEcnStdPRouting_FirstRoutingId = "SELECT min(EcnRoutingId) FROM ecn_prouting";
		
		public const string SQLCEcnStdPRouting_PrevRoutingId = "SELECT max(EcnRoutingId) FROM ecn_prouting WHERE EcnRoutingId < @CurrentId";
		
		public const string SQLCEcnStdPRouting_NextRoutingId = "SELECT min(EcnRoutingId) FROM ecn_prouting WHERE EcnRoutingId > @CurrentId";
		
		/// <summary>
		/// Highest routing id, or NULL when the table is empty.
		/// </summary>
		public const string SQLCEcnStdPRouting_LastRoutingId = "SELECT max(EcnRoutingId) FROM ecn_prouting";
		
		/// <summary>
		/// Unlike the coalesce variant above, a NULL stored Version never matches here.
		/// </summary>
		public const string SQLCEcnStdPRouting_GetIdByVersion = "SELECT EcnRoutingId FROM ecn_prouting WHERE PartId = @PartId AND Version = @Version";

        /// <summary>
        /// Counts substitute routing copies (RType 2) for this part and ident code.
        /// </summary>
        public const string SQLCEcnSubPRouting_IsValidPartIdentCode = "select count(1) from ecn_prouting where PartId = @PartId and IdentCode = @IdentCode and RType = 2";

        public const string SQLCEcnSubPRouting_GetRoutingIdByIdent = "SELECT ecn_prouting.EcnRoutingId FROM ecn_prouting WHERE ecn_prouting.PartId = @PartId AND coalesce(ecn_prouting.IdentCode,'') = @IdentCode";

        public const string SQLCBatchBom_RetrieveByFilter = @"SELECT DISTINCT type='*', ed.applydid, ed.ufts,aa.BomId ,aa.BomType , ed.Version , ed.VersionDesc , ed.VersionEffDate , aa.VersionEndDate,
								ed.IdentCode , ed.IdentDesc ,b.ParentScrap , c.PartId , c.InvCode , d.cInvAddCode AS InvAddCode ,d.cInvName AS InvName, c.cBasEngineerFigNo as BasEngineerFigNo ,d.cInvStd AS InvStd,
								c.Free1,c.Free2,c.Free3,c.Free4,c.Free5, c.Free6,c.Free7,c.Free8,c.Free9,c.Free10,	d.cInvDefine1 AS InvDefine_1,d.cInvDefine2 AS InvDefine_2,
								d.cInvDefine3 AS InvDefine_3,d.cInvDefine4 AS InvDefine_4,d.cInvDefine5 AS InvDefine_5,d.cInvDefine6 AS InvDefine_6,d.cInvDefine7 AS InvDefine_7,
								d.cInvDefine8 AS InvDefine_8,d.cInvDefine9 AS InvDefine_9,d.cInvDefine10 AS InvDefine_10,d.cInvDefine11 AS InvDefine_11,d.cInvDefine12 AS InvDefine_12,	
								d.cInvDefine13 AS InvDefine_13,d.cInvDefine14 AS InvDefine_14,d.cInvDefine15 AS InvDefine_15,d.cInvDefine16 AS InvDefine_16, d.cGroupCode AS GroupCode, 
								d.iGroupType AS GroupType, d.cComUnitCode AS ComUnitCode , aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, 
								aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, 
								aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 , 
								aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, 
								aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts

								from ecn_ecnapply h inner join  ecn_ecnapplydetail ed on h.applyid = ed.applyid
								inner join ecn_ecngrade eg on h.GradeId = eg.GradeId
								left outer join ecn_ecnreason er on h.ReasonId = er.Reasonid 
								left outer join  person p on h.EmplCode = p.cPersonCode
								inner join bas_part c on ed.partid = c.PartId
								left outer join bom_parent b on ed.partid = b.ParentId
								inner join inventory d on c.InvCode = d.cInvCode
								left outer join  bom_bom aa on  b.bomid = aa.bomid
								inner join bom_opcomponent g on g.BomId = aa.bomid
								inner join bas_part bh on (g.ComponentId = bh.PartId)
								inner join inventory i on (bh.InvCode = i.cInvCode) 

								where h.status = 1 and ed.ecntype = 1 and ed.newflag = 0 and 
								ed.referenceid = 0 and h.DocCode >= @v_sdoccode and (h.DocCode <= @v_edoccode or @v_edoccode = '') and 
								 ed.SortSeq >= @v_sseq and (ed.SortSeq <= @v_eseq or @v_eseq = 0) and h.DocDate between @v_sdocdate and @v_edocdate and 
								 h.planauditdate between @v_sauditdate and @v_eauditdate and  
								 (h.planreleasedate between @v_sreleasedate and @v_ereleasedate or h.planreleasedate is null) and eg.Code >= @v_sgradecode and (eg.Code <= @v_egradecode or @v_egradecode = '') and coalesce(c.InvCode,'') >= @v_sInvCode and (coalesce(c.InvCode,'') <= @v_eInvCode or @v_eInvCode = '') and 
								(c.Free1 >= @v_sfree1 and (c.Free1 <= @v_efree1 or @v_efree1 = '')) and
								(c.Free2 >= @v_sfree2 and (c.Free2 <= @v_efree2 or @v_efree2 = '')) and
								(c.Free3 >= @v_sfree3 and (c.Free3 <= @v_efree3 or @v_efree3 = '')) and
								(c.Free4 >= @v_sfree4 and (c.Free4 <= @v_efree4 or @v_efree4 = '')) and
								(c.Free5 >= @v_sfree5 and (c.Free5 <= @v_efree5 or @v_efree5 = '')) and
								(c.Free6 >= @v_sfree6 and (c.Free6 <= @v_efree6 or @v_efree6 = '')) and
								(c.Free7 >= @v_sfree7 and (c.Free7 <= @v_efree7 or @v_efree7 = '')) and
								(c.Free8 >= @v_sfree8 and (c.Free8 <= @v_efree8 or @v_efree8 = '')) and
								(c.Free9 >= @v_sfree9 and (c.Free9 <= @v_efree9 or @v_efree9 = '')) and
								(c.Free10 >= @v_sfree10 and (c.Free10 <= @v_efree10 or @v_efree10 = '')) and
								(aa.BomType = @v_BomType or @v_BomType = 0) and 
								coalesce(ed.version,0) = coalesce(aa.version,0) and coalesce(ed.IdentCode,'') = coalesce(aa.IdentCode,'') and 
								((coalesce(ed.Version,0) >= @v_sVersion and (coalesce(ed.Version,0) <= @v_eVersion or @v_eVersion = 0) and 
								 coalesce(ed.VersionEffDate,'2000-1-1') >= @v_sversioneffdate and (coalesce(ed.VersionEffDate,'2099-12-31') <= @v_eversioneffdate or @v_eversioneffdate = '2000-1-1')) and
								(coalesce(ed.IdentCode,'') >= @v_sidentcode and (coalesce(ed.IdentCode,'') <= @v_eidentcode or @v_eidentcode = '' ))) and
								coalesce(er.Code,'') >= @v_sreasoncode and (coalesce(er.Code,'') <= @v_ereasoncode or @v_ereasoncode = '') 
								and (bh.InvCode = @CmpInvCode OR @CmpInvCode = '' )
						        and (i.cInvAddCode = @CmpInvAddCode OR @CmpInvAddCode = '' )
						        and (bh.Free1 = @CmpFree1 OR @CmpFree1 = '' )
						        and (bh.Free2 = @CmpFree2 OR @CmpFree2 = '' )
						        and (bh.Free3 = @CmpFree3 OR @CmpFree3 = '' )
						        and (bh.Free4 = @CmpFree4 OR @CmpFree4 = '' )
						        and (bh.Free5 = @CmpFree5 OR @CmpFree5 = '' )
						        and (bh.Free6 = @CmpFree6 OR @CmpFree6 = '' )
						        and (bh.Free7 = @CmpFree7 OR @CmpFree7 = '' )
						        and (bh.Free8 = @CmpFree8 OR @CmpFree8 = '' )
						        and (bh.Free9 = @CmpFree9 OR @CmpFree9 = '' )
						        and (bh.Free10 = @CmpFree10 OR @CmpFree10 = '' )								

								union 

								SELECT DISTINCT 
								type='',ed.applydid, ed.ufts,aa.eBomId as BomId,aa.BomType , aa.Version , aa.VersionDesc , aa.VersionEffDate , '2099-12-31',
								aa.IdentCode , aa.IdentDesc ,aa.ParentScrap , c.PartId , c.InvCode , d.cInvAddCode AS InvAddCode ,d.cInvName AS InvName, c.cBasEngineerFigNo as BasEngineerFigNo ,d.cInvStd AS InvStd,
								c.Free1,c.Free2,c.Free3,c.Free4,c.Free5, c.Free6,c.Free7,c.Free8,c.Free9,c.Free10,
								d.cInvDefine1 AS InvDefine_1,d.cInvDefine2 AS InvDefine_2,d.cInvDefine3 AS InvDefine_3,d.cInvDefine4 AS InvDefine_4,d.cInvDefine5 AS InvDefine_5,
								d.cInvDefine6 AS InvDefine_6,d.cInvDefine7 AS InvDefine_7,d.cInvDefine8 AS InvDefine_8,d.cInvDefine9 AS InvDefine_9,d.cInvDefine10 AS InvDefine_10,d.cInvDefine11 AS InvDefine_11,d.cInvDefine12 AS InvDefine_12,
								d.cInvDefine13 AS InvDefine_13,d.cInvDefine14 AS InvDefine_14,d.cInvDefine15 AS InvDefine_15,d.cInvDefine16 AS InvDefine_16,d.cGroupCode AS GroupCode, d.iGroupType AS GroupType, d.cComUnitCode AS ComUnitCode , 
								aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, 
								aa.Define9 AS Define_9, aa.Define10 AS Define_10, aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 , 
								aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts

								from ecn_ecnapply h inner join  ecn_ecnapplydetail ed on h.applyid = ed.applyid
								inner join ecn_ecngrade eg on h.GradeId = eg.GradeId
								left outer join ecn_ecnreason er on h.ReasonId = er.Reasonid 
								left outer join  person p on h.EmplCode = p.cPersonCode
								inner join bas_part c on ed.partid = c.PartId
								inner join inventory d on c.InvCode = d.cInvCode
								left outer join  ecn_bom aa on ed.referenceid = aa.ebomid
								inner join ecn_opcomponent g  on g.eBomId = aa.ebomid
								inner join bas_part bh on (g.ComponentId = bh.PartId)
								inner join inventory i on (bh.InvCode = i.cInvCode)
								where h.status = 1 and ed.ecntype = 1 and ed.referenceid > 0 and 
								h.DocCode >= @v_sdoccode and (h.DocCode <= @v_edoccode or @v_edoccode = '') and ed.SortSeq >= @v_sseq and (ed.SortSeq <= @v_eseq or @v_eseq = 0) and h.DocDate between @v_sdocdate and @v_edocdate and
								 h.planauditdate between @v_sauditdate and @v_eauditdate and (h.planreleasedate between @v_sreleasedate and @v_ereleasedate or h.planreleasedate is null) and 
								 eg.Code >= @v_sgradecode and (eg.Code <= @v_egradecode or @v_egradecode = '') and coalesce(c.InvCode,'') >= @v_sInvCode and (coalesce(c.InvCode,'') <= @v_eInvCode or @v_eInvCode = '') and 
								 (c.Free1 >= @v_sfree1 and (c.Free1 <= @v_efree1 or @v_efree1 = '')) and
								(c.Free2 >= @v_sfree2 and (c.Free2 <= @v_efree2 or @v_efree2 = '')) and
								(c.Free3 >= @v_sfree3 and (c.Free3 <= @v_efree3 or @v_efree3 = '')) and
								(c.Free4 >= @v_sfree4 and (c.Free4 <= @v_efree4 or @v_efree4 = '')) and
								(c.Free5 >= @v_sfree5 and (c.Free5 <= @v_efree5 or @v_efree5 = '')) and
								(c.Free6 >= @v_sfree6 and (c.Free6 <= @v_efree6 or @v_efree6 = '')) and
								(c.Free7 >= @v_sfree7 and (c.Free7 <= @v_efree7 or @v_efree7 = '')) and
								(c.Free8 >= @v_sfree8 and (c.Free8 <= @v_efree8 or @v_efree8 = '')) and
								(c.Free9 >= @v_sfree9 and (c.Free9 <= @v_efree9 or @v_efree9 = '')) and
								(c.Free10 >= @v_sfree10 and (c.Free10 <= @v_efree10 or @v_efree10 = '')) and
								(aa.BomType = @v_BomType or @v_BomType = 0) and coalesce(ed.version,0) = coalesce(aa.version,0) and coalesce(ed.VersionEffDate,'1900-1-1') = coalesce(aa.VersionEffDate,'1900-1-1') and coalesce(ed.IdentCode,'') = coalesce(aa.IdentCode,'') and 
								((coalesce(ed.Version,0) >= @v_sVersion and (coalesce(ed.Version,0) <= @v_eVersion or @v_eVersion = 0) and coalesce(ed.VersionEffDate,'2000-1-1') >= @v_sversioneffdate and (coalesce(ed.VersionEffDate,'2099-12-31') <= @v_eversioneffdate or @v_eversioneffdate = '2000-1-1')) and
								(coalesce(ed.IdentCode,'') >= @v_sidentcode and (coalesce(ed.IdentCode,'') <= @v_eidentcode or @v_eidentcode = '' ))) 

								 and coalesce(er.Code,'') >= @v_sreasoncode and (coalesce(er.Code,'') <= @v_ereasoncode or @v_ereasoncode = '') 

								 and (bh.InvCode = @CmpInvCode OR @CmpInvCode = '' )
						 and (i.cInvAddCode = @CmpInvAddCode OR @CmpInvAddCode = '' )
						 and (bh.Free1 = @CmpFree1 OR @CmpFree1 = '' )
						 and (bh.Free2 = @CmpFree2 OR @CmpFree2 = '' )
						 and (bh.Free3 = @CmpFree3 OR @CmpFree3 = '' )
						 and (bh.Free4 = @CmpFree4 OR @CmpFree4 = '' )
						 and (bh.Free5 = @CmpFree5 OR @CmpFree5 = '' )
						 and (bh.Free6 = @CmpFree6 OR @CmpFree6 = '' )
						 and (bh.Free7 = @CmpFree7 OR @CmpFree7 = '' )
						 and (bh.Free8 = @CmpFree8 OR @CmpFree8 = '' )
						 and (bh.Free9 = @CmpFree9 OR @CmpFree9 = '' )
						 and (bh.Free10 = @CmpFree10 OR @CmpFree10 = '' )";
	}
}
