/*
 * Builds ready-to-run SQL Server commands for a change-application header table (ecn_ecnapply) and
 * its detail table (ecn_ecnapplydetail), plus lookups against the person, department, part,
 * inventory, BOM and routing tables. No method keeps state or opens a connection: each call
 * returns a new SqlCommand whose parameters have names, types and source columns but no values, so
 * the caller must fill in the values, attach a connection or adapter, and then execute it. The
 * header and detail writes guard against lost updates by matching the row-version column Ufts as
 * it was loaded. Most state-change commands take an optional Hashtable; when it holds a non-empty
 * "User" entry, that text is pasted into a CreateUser IN (...) clause. Because the methods are
 * protected, only this class and its subclasses can call them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{
	/// <summary>
	/// This class provides a sql code automatically generated to be used to create, 
	/// update, delete and select Ecn_ecnapply records.
	/// It extends the base class SqlCmdCollection.
	/// </summary>
	public class SQLCEcnApply : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
	{
		/// <summary>
		/// SQLCEcnApply constructor.
		/// </summary>
		public SQLCEcnApply()
		{
		}
		#region _newDefaultSelectEcnApply : SqlCommand
		/// <summary>
		/// Create a SqlCommand to retrieve  data in the Ecn_ecnapply.
		/// WHERE parameters: ApplyId
		///
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newDefaultSelectEcnApply()
		{
			// The fixed key filter returns at most the one header whose ApplyId matches. Ufts1 is
			// the row version converted to money and then to text with style 2, which gives a
			// string form of Ufts. The audit and unaudit commands below compare against that same
			// text form, so a caller can pass Ufts1 back as @ufts/@Ufts unchanged.
			SqlCommand cmd = null;
			cmd = new SqlCommand("SELECT ApplyId,DocCode,DocDate,GradeId,ReasonId,EmplCode,PlanAuditDate,PlanReleaseDate,Auditor,AuditDate,Submitor,SubmitDate,Releaser,ReleaseDate,Status,AuditStatus, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 ,VTid,IsWFControlled,iVerifyState as VerifyState,iReturnCount, CONVERT(CHAR,Convert(MONEY,Ufts),2) as Ufts1,  AuditTime,ReleaseTime,SubmitTime,CloseUser,CloseDate,CloseTime FROM ecn_ecnapply WHERE ApplyId = @ApplyId ");
			// The ten-argument constructor sets name, type, size, direction, nullability,
			// precision, scale, source column, row version and value. Here the source column is
			// ApplyId and the version is Default, so an adapter fills the value from the row's
			// ApplyId. A caller running the command by hand sets Value directly.
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Default, null));
			return cmd;
		}
		#endregion _newDefaultSelectEcnApply

		#region _newDefaultInsertEcnApply : SqlCommand
		/// <summary>
		/// Create a SqlCommand to insert an Ecn_ecnapply record.
		/// VALUES parameters: ApplyId,DocCode,DocDate,GradeId,ReasonId,EmplCode,PlanAuditDate,PlanReleaseDate,Auditor,AuditDate,Submitor,SubmitDate,Releaser,ReleaseDate,Status,AuditStatus,Define1,Define2,Define3,Define4,Define5,Define6,Define7,Define8,Define9,Define10,Define11,Define12,Define13,Define14,Define15,Define16,VTid,IsWFControlled,iVerifyState,iReturnCount,AuditTime,ReleaseTime,SubmitTime,CloseUser,CloseDate,CloseTime
		///
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newDefaultInsertEcnApply()
		{
			// The column list and the VALUES list must stay in the same order and have the same
			// length. Ufts is left out because SQL Server generates a timestamp column and refuses
			// explicit values for it.
			SqlCommand cmd = null;
			// The string concatenation must keep a space or comma at every join. If a separator
			// between two fragments were dropped, the SQL would fail to parse or two names would
			// run together.
			cmd = new SqlCommand("INSERT INTO ecn_ecnapply " + 
				" ( ApplyId,DocCode,DocDate,GradeId,ReasonId,EmplCode,PlanAuditDate,PlanReleaseDate," + 
				"Auditor,AuditDate,Submitor,SubmitDate,Releaser,ReleaseDate,Status,AuditStatus," + 
				"CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount," + 
				"Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 " + 
				",VTid,IsWFControlled,iVerifyState,iReturnCount,AuditTime,ReleaseTime,SubmitTime,CloseUser,CloseDate,CloseTime" + 
				") " + 
				" VALUES ( " + 
				"@ApplyId,@DocCode,@DocDate,@GradeId,@ReasonId,@Emplcode,@PlanAuditDate,@PlanReleaseDate,@Auditor," + 
				"@AuditDate,@Submitor,@SubmitDate,@Releaser,@ReleaseDate,@Status,@AuditStatus,@CreateDate, @CreateTime, @CreateUser, @ModifyDate," + 
				" @ModifyTime, @ModifyUser, @UpdCount,@Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16" + 
				" ,@VTid,@IsWFControlled,@iVerifyState,@iReturnCount,@AuditTime,@ReleaseTime,@SubmitTime,@CloseUser,@CloseDate,@CloseTime" + 
				")");
			// ApplyId is written explicitly from the row's Current value rather than generated by
			// the server, so the caller must put the new header id into the row before the insert
			// runs. Every parameter here reads the Current version because a new row has no
			// Original version.
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DocCode", DataRowVersion.Current, null));
			// The DateTime parameters all use size 8, precision 23 and scale 3, which are SQL
			// Server's storage figures for datetime. A null row value reaches the column as DBNull
			// when the parameter is bound through an adapter.
			cmd.Parameters.Add(new SqlParameter("@DocDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "DocDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@GradeId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "GradeId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReasonId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ReasonId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EmplCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "EmplCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PlanAuditDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "PlanAuditDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PlanReleaseDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "PlanReleaseDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Auditor", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Auditor", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@AuditDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "AuditDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Submitor", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Submitor", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SubmitDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "SubmitDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Releaser", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Releaser", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReleaseDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "ReleaseDate", DataRowVersion.Current, null));
			// Status and AuditStatus are tinyint, so their values must lie in 0–255. A larger
			// integer fails when the command runs.
			cmd.Parameters.Add(new SqlParameter("@Status", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "Status", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@AuditStatus", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "AuditStatus", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@IsWFControlled", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "IsWFControlled", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@iVerifyState", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VerifyState", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@iReturnCount", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "iReturnCount", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@AuditTime", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "AuditTime", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReleaseTime", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "ReleaseTime", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SubmitTime", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "SubmitTime", DataRowVersion.Current, null));

			// The INSERT text refers to @CloseUser/@CloseDate/@CloseTime, the
			// create/modify/UpdCount log parameters and @Define1–@Define16, and none of the lines
			// above add them. These three calls must therefore add them to cmd before it executes.
			// They take the command object and add to the parameter list it already has.
			CommonCMDParameters.Add_CloseInfo(cmd);
			CommonCMDParameters.Add_ModifyLog(cmd);
			CommonCMDParameters.Add_Define_Head(cmd);
			
			return cmd;
		}
		#endregion _newDefaultInsertEcnApply

		#region _newDefaultUpdateEcnApply : SqlCommand
		/// <summary>
		/// Create a SqlCommand to update an Ecn_ecnapply record.
		/// SET parameters: DocCode,DocDate,GradeId,ReasonId,EmplCode,PlanAuditDate,PlanReleaseDate,Auditor,AuditDate,Submitor,SubmitDate,Releaser,ReleaseDate,Status,AuditStatus,Define1,Define2,Define3,Define4,Define5,Define6,Define7,Define8,Define9,Define10,Define11,Define12,Define13,Define14,Define15,Define16
		/// WHERE param: ApplyId VersionTime
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newDefaultUpdateEcnApply()
		{
			// The SET list changes every business column and the create/modify log columns, but
			// not ApplyId, VTid, the workflow columns or the audit/submit/release time columns. A
			// change to those goes through the dedicated state commands further down.
			SqlCommand cmd = null;
			// The WHERE clause matches both the key and the row version. If another writer has
			// changed the row since it was read, Ufts no longer matches and zero rows are updated.
			// A DataAdapter reports that outcome as a concurrency violation.
			cmd = new SqlCommand("UPDATE ecn_ecnapply " + 
				"SET " + 
				"DocCode = @DocCode,DocDate = @DocDate,GradeId = @GradeId,ReasonId = @ReasonId,EmplCode = @EmplCode," + 
				" PlanAuditDate = @PlanAuditDate,PlanReleaseDate = @PlanReleaseDate,Auditor = @Auditor,AuditDate = @AuditDate,Submitor = @Submitor," + 
				" SubmitDate = @SubmitDate,Releaser = @Releaser,ReleaseDate = @ReleaseDate,Status = @Status,AuditStatus = @AuditStatus " + 
				" , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount " + 
				" , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 "
				+ "WHERE ( ApplyId = @ApplyId )" 
				+ " AND ( Ufts = @Ufts ) ");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DocCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@DocDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "DocDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@GradeId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "GradeId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReasonId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ReasonId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EmplCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "EmplCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PlanAuditDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "PlanAuditDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PlanReleaseDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "PlanReleaseDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Auditor", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Auditor", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@AuditDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "AuditDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Submitor", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Submitor", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SubmitDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "SubmitDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Releaser", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Releaser", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReleaseDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "ReleaseDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Status", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "Status", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@AuditStatus", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "AuditStatus", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", DataRowVersion.Current, null));
			// Both WHERE parameters read DataRowVersion.Original. The row is therefore located by
			// the key and timestamp it had when loaded, even after the in-memory row has been
			// edited.
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Original, null));
			// SqlDbType.Timestamp carries the 8-byte rowversion as a byte array, so the row's Ufts
			// column must hold those bytes exactly as they were selected.
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));

			cmd.Parameters.Add(new SqlParameter("@ApplyId1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@AuditTime", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "AuditTime", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReleaseTime", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "ReleaseTime", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SubmitTime", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "SubmitTime", DataRowVersion.Current, null));
			// As in the insert, these calls supply the @CreateDate…@UpdCount, @Define1–@Define16
			// and close parameters that the UPDATE text refers to. Without them the command fails
			// when it executes.
			CommonCMDParameters.Add_CloseInfo(cmd);
			CommonCMDParameters.Add_ModifyLog(cmd);
			CommonCMDParameters.Add_Define_Head(cmd);
			return cmd;
		}
		#endregion _newDefaultUpdateEcnApply

		#region _newDefaultDeleteEcnApply : SqlCommand
		/// <summary>
		/// Create a SqlCommand to delete an Ecn_ecnapply record.
		/// WHERE parameters: ApplyId VersionTime
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newDefaultDeleteEcnApply()
		{
			// Deletes one header only. The detail rows are not removed here, so a caller that
			// needs to remove them must delete them separately with the detail delete command.
			SqlCommand cmd = null;
			// Same optimistic guard as the update: the Original key and Original Ufts must both
			// still match, or zero rows are deleted.
			cmd = new SqlCommand("DELETE ecn_ecnapply " + 
				"WHERE ( ApplyId = @ApplyId )" +
				" AND ( Ufts = @Ufts ) ");
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
			return cmd;
		}
		#endregion _newDefaultDeleteEcnApply

		#region _newDefaultSelectEcnApplyDetail : SqlCommand
		/// <summary>
		/// Create a SqlCommand to retrieve  data in the Ecn_ecnapplydetail.
		/// WHERE parameters: ApplyId
		///
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newDefaultSelectEcnApplyDetail()
		{
			// Loads every detail line of one header, not just one line, because the filter is on
			// the parent ApplyId. The detail Define columns are numbered 22–37, unlike the
			// header's 1–16, so that the two sets of names do not clash when both are handled
			// together.
			SqlCommand cmd = null;
			cmd = new SqlCommand("SELECT ApplyDId,ApplyId,SortSeq,PartId,EcnType,NewFlag,ReferenceId,Version,VersionDesc,VersionEffDate,IdentCode, IdentDesc, Ufts,Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM  ecn_ecnapplydetail " + 
				"WHERE ApplyId = @ApplyId");
			// Default row version with source column ApplyId, so an adapter filling a detail table
			// takes the id from the row. When the command is run by hand the caller sets Value
			// directly.
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Default, null));
			return cmd;
		}
		#endregion _newDefaultSelectEcnApplyDetail

		#region _newDefaultInsertEcnApplyDetail : SqlCommand
		/// <summary>
		/// Create a SqlCommand to insert an Ecn_ecnapplydetail record.
		/// VALUES parameters: ApplyDId,ApplyId,SortSeq,PartId,EcnType,NewFlag,ReferenceId,Version,VersionDesc,VersionEffDate,IdentCode,IdentDesc,Define22,Define23,Define24,Define25,Define26,Define27,Define28,Define29,Define30,Define31,Define32,Define33,Define34,Define35,Define36,Define37
		///
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newDefaultInsertEcnApplyDetail()
		{
			// Ufts is left out of the insert list because the server generates it. The sixteen
			// Define22–Define37 placeholders appear in both lists and are matched by the helper
			// call below.
			SqlCommand cmd = null;
			cmd = new SqlCommand("INSERT INTO ecn_ecnapplydetail " + 
				"( ApplyDId,ApplyId,SortSeq,PartId,EcnType,NewFlag,ReferenceId,Version,VersionDesc," + 
				" VersionEffDate,IdentCode,IdentDesc, Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 " + 
				" ) " + 
				" VALUES ( " + 
				"@ApplyDId,@ApplyId,@SortSeq,@PartId,@EcnType,@NewFlag,@ReferenceId,@Version,@VersionDesc,@VersionEffDate," + 
				" @IdentCode,@IdentDesc, @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37  " + 
				" ) ");
			// ApplyDId comes from the row's Current value, so the detail id must be assigned
			// before the insert. ApplyId is marked not nullable because every detail line must
			// belong to a header.
			cmd.Parameters.Add(new SqlParameter("@ApplyDId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyDId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EcnType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "EcnType", DataRowVersion.Current, null));
			// NewFlag is a bit parameter, so any non-zero value is stored as 1. The BOM and
			// routing existence checks below only look at lines where NewFlag = 1.
			cmd.Parameters.Add(new SqlParameter("@NewFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "NewFlag", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReferenceId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ReferenceId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "Version", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@VersionDesc", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "VersionDesc", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@VersionEffDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "VersionEffDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "IdentCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@IdentDesc", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "IdentDesc", DataRowVersion.Current, null));

			// The INSERT text refers to @Define22–@Define37 and no line above adds them, so this
			// call must add them before the command runs.
			CommonCMDParameters.Add_Define_Detail(cmd);
			return cmd;
		}
		#endregion _newDefaultInsertEcnApplyDetail

		#region _newDefaultUpdateEcnApplyDetail : SqlCommand
		/// <summary>
		/// Create a SqlCommand to update an Ecn_ecnapplydetail record.
		/// SET parameters: SortSeq,PartId,EcnType,NewFlag,ReferenceId,Version,VersionDesc,VersionEffDate,IdentCode,IdentDesc,Define22,Define23,Define24,Define25,Define26,Define27,Define28,Define29,Define30,Define31,Define32,Define33,Define34,Define35,Define36,Define37
		/// WHERE param: ApplyId VersionTime
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newDefaultUpdateEcnApplyDetail()
		{
			// Updates ecn_ecnapplydetail by its parent ApplyId plus the row's Ufts. Because every
			// row has its own rowversion, a Ufts match in practice narrows the update to the one
			// line that was read.
			SqlCommand cmd = null;
			// ApplyId, ApplyDId and the parent link are not in the SET list, so a detail line
			// cannot be moved to another header through this command.
			cmd = new SqlCommand("UPDATE ecn_ecnapplydetail " + 
				"SET " + 
				"SortSeq = @SortSeq,PartId = @PartId,EcnType = @EcnType,NewFlag = @NewFlag,  " + 
				"ReferenceId = @ReferenceId,Version = @Version,VersionDesc = @VersionDesc,VersionEffDate = @VersionEffDate,  " + 
				"IdentCode = @IdentCode,IdentDesc = @IdentDesc, Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 "
				+ "WHERE ( ApplyId = @ApplyId )" 
				+ " AND ( Ufts = @Ufts ) ");
			// Unlike the header update, @ApplyId here reads the Current row version. Editing
			// ApplyId in memory would therefore change which header's lines the WHERE clause
			// searches.
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EcnType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "EcnType", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@NewFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "NewFlag", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReferenceId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ReferenceId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "Version", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@VersionDesc", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "VersionDesc", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@VersionEffDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "VersionEffDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "IdentCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@IdentDesc", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "IdentDesc", DataRowVersion.Current, null));

			// The UPDATE text refers to @Define22–@Define37, so this call must add them. It comes
			// before the key parameters, but the order does not matter because SqlClient binds
			// parameters by name.
			CommonCMDParameters.Add_Define_Detail(cmd);
			cmd.Parameters.Add(new SqlParameter("@ApplyDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyDId", DataRowVersion.Original, null));
			// @Ufts takes the Original value, so the update succeeds only if the line has not
			// changed since it was loaded. Otherwise zero rows are affected.
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));

			cmd.Parameters.Add(new SqlParameter("@ApplyDId1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyDId", DataRowVersion.Default, null));
			return cmd;
		}
		#endregion _newDefaultUpdateEcnApplyDetail

		#region _newDefaultDeleteEcnApplyDetail : SqlCommand
		/// <summary>
		/// Create a SqlCommand to delete an Ecn_ecnapplydetail record.
		/// WHERE parameters: ApplyDId VersionTime
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newDefaultDeleteEcnApplyDetail()
		{
			// Unlike the detail update, the delete is keyed on the line's own ApplyDId, so it
			// removes exactly one line. It still requires the Original Ufts to match.
			SqlCommand cmd = null;
			cmd = new SqlCommand("DELETE ecn_ecnapplydetail " + 
				"WHERE ( ApplyDId = @ApplyDId )" +
				" AND ( Ufts = @Ufts ) ");
			// Both parameters use the Original version, which is the only version a deleted
			// DataRow still has. Current values cannot be read from a deleted row.
			cmd.Parameters.Add(new SqlParameter("@ApplyDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyDId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
			return cmd;
		}
		#endregion _newDefaultDeleteEcnApplyDetail

		#region _newFirstApplyId : SqlCommand
		/// <summary>
		/// 取第一个表头ID记录
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newFirstApplyId()
		{
			// Moves to the first document in DocCode order, not ApplyId order. On an empty table
			// the command returns no row, so ExecuteScalar would give null.
			return new SqlCommand("SELECT top 1 applyid FROM ecn_ecnapply order by doccode asc");
		}
		#endregion _newFirstApplyId

		#region _newPrevApplyId : SqlCommand
		/// <summary>
		/// 取当前表头ID的上一条表头ID记录
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newPrevApplyId()
		{
			// Returns the id of the nearest document whose DocCode sorts strictly before the given
			// one. For example, with codes A1, A2 and A3 and @DocCode = A2, it returns the id of
			// A1. At the first document no row comes back.
			SqlCommand cmd = new SqlCommand("select top 1 applyid from ecn_ecnapply where doccode < @DocCode order by doccode desc");
			// The parameter gets only a type, with no size, source column or value. The caller
			// must set Value to the current document's DocCode before executing.
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar));
			return cmd;
		}
		#endregion _newPrevApplyId

		#region _newNextApplyId : SqlCommand
		/// <summary>
		/// 取当前表头ID的下一条表头ID记录
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newNextApplyId()
		{
			// Mirror of the previous-record query: it takes the smallest DocCode strictly greater
			// than @DocCode. With A1, A2 and A3 and @DocCode = A2 it returns the id of A3, and at
			// the last document it returns no row.
			SqlCommand cmd = new SqlCommand("select top 1 applyid from ecn_ecnapply where doccode > @DocCode order by doccode asc");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar));
			return cmd;
		}
		#endregion _newNextApplyId

		#region _newLastApplyId : SqlCommand
		/// <summary>
		/// 取最后一个表头ID记录
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newLastApplyId()
		{
			// Same as the first-record query with the order reversed, so it yields the id with the
			// highest DocCode, or no row when the table is empty.
			return new SqlCommand("SELECT top 1 applyid FROM ecn_ecnapply order by doccode desc");
		}
		#endregion _newLastApplyId

		#region _newDefaultSelectEcnApply : SqlCommand
		/// <summary>
		/// Create a SqlCommand to retrieve  data in the Ecn_ecnapply.
		/// WHERE parameters: ApplyId
		///
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newDefaultSelectEcnApply(Hashtable controlParams)
		{
			// Overload of the single-header select with the same SQL and parameter. The only
			// difference is that it also writes into the caller's Hashtable.
			SqlCommand cmd = null;
			cmd = new SqlCommand("SELECT ApplyId,DocCode,DocDate,GradeId,ReasonId,EmplCode,PlanAuditDate,PlanReleaseDate,Auditor,AuditDate,Submitor,SubmitDate,Releaser,ReleaseDate,Status,AuditStatus, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 ,VTid,IsWFControlled,iVerifyState as VerifyState,iReturnCount, CONVERT(CHAR,Convert(MONEY,Ufts),2) as Ufts1,  AuditTime,ReleaseTime,SubmitTime,CloseUser,CloseDate,CloseTime FROM ecn_ecnapply WHERE ApplyId = @ApplyId ");
			// Stores the qualified creator column under "KeyUser" in the caller's table so the
			// caller knows which column identifies a document's owner. The command text itself is
			// not changed, and a null table simply skips the write.
			if(controlParams != null )
				controlParams["KeyUser"] = "ecn_ecnapply.CreateUser";
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Default, null));
			return cmd;
		}
		#endregion _newDefaultSelectEcnApply

		#region _newFirstApplyId : SqlCommand
		/// <summary>
		/// 取第一个表头ID
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newFirstApplyId(Hashtable controlParams)
		{
			// First-record navigation that also records "KeyUser". The query is the same as the
			// parameterless overload.
			SqlCommand cmd = new SqlCommand("SELECT top 1 applyid FROM ecn_ecnapply order by doccode asc");
			if(controlParams != null )
				controlParams["KeyUser"] = "ecn_ecnapply.CreateUser";
			return cmd;
		}
		#endregion _newFirstApplyId

		#region _newPrevApplyId : SqlCommand
		/// <summary>
		/// 取当前表头ID的上一条表头ID
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newPrevApplyId(Hashtable controlParams)
		{
			// Previous-record navigation with the same SQL and untyped-size @DocCode as the
			// parameterless version. The Hashtable write is the only difference.
			SqlCommand cmd = new SqlCommand("select top 1 applyid from ecn_ecnapply where doccode < @DocCode order by doccode desc");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar));
			// Writes the same "KeyUser" value as the other overloads, so a caller can treat all
			// navigation and select commands alike.
			if(controlParams != null )
				controlParams["KeyUser"] = "ecn_ecnapply.CreateUser";
			return cmd;
		}
		#endregion _newPrevApplyId

		#region _newNextApplyId : SqlCommand
		/// <summary>
		/// 取当前表头ID的下一条单表头ID
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newNextApplyId(Hashtable controlParams)
		{
			// Next-record navigation. It returns no row when @DocCode is already the highest code,
			// and the caller must set @DocCode before executing.
			SqlCommand cmd = new SqlCommand("select top 1 applyid from ecn_ecnapply where doccode > @DocCode order by doccode asc");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar));
			if(controlParams != null )
				controlParams["KeyUser"] = "ecn_ecnapply.CreateUser";
			return cmd;
		}
		#endregion _newNextApplyId

		#region _newLastApplyId : SqlCommand
		/// <summary>
		/// 取最后一个表头ID
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newLastApplyId(Hashtable controlParams)
		{
			// Last-record navigation. The "KeyUser" entry is written whether or not the table has
			// any rows.
			SqlCommand cmd = new SqlCommand("SELECT top 1 applyid FROM ecn_ecnapply order by doccode desc");
			if(controlParams != null )
				controlParams["KeyUser"] = "ecn_ecnapply.CreateUser";
			return cmd;
		}
		#endregion _newLastApplyId

		#region _newGetApplyByApplyDId_EcnApply : SqlCommand
		/// <summary>
		/// 根据applydid获取整单据
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetApplyByApplyDId_EcnApply()
		{
			// The inner join returns the header only when the given detail id really belongs to
			// that header. A mismatched ApplyId/ApplyDId pair gives an empty result rather than
			// the header alone.
			SqlCommand cmd = new SqlCommand("select apply.* from ecn_ecnapply as apply inner join ecn_ecnapplydetail as t on t.applyid = apply.applyid " +
				" where apply.applyId=@ApplyId and t.applydid=@ApplyDId ");
			// Both parameters read Current values from source columns of the same names, so a
			// caller can bind them from a detail row. When run by hand it sets Value on each.
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ApplyDId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyDId", DataRowVersion.Current, null));
			return cmd;
		}
		#endregion _newGetApplyByApplyDId_EcnApply

		#region _newGetApplyByApplyDId_EcnApplyDetail : SqlCommand
		/// <summary>
		/// 根据applydid获取一单据详细
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetApplyByApplyDId_EcnApplyDetail()
		{
			// Same join and filter as the header version, but it selects the detail columns. The
			// result is the single line, or nothing when the pair does not match.
			SqlCommand cmd = new SqlCommand("select t.* from ecn_ecnapply as apply inner join ecn_ecnapplydetail as t on t.applyid = apply.applyid " +
				" where apply.applyId=@ApplyId and t.applydid=@ApplyDId ");
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ApplyDId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyDId", DataRowVersion.Current, null));
			return cmd;
		}
		#endregion _newGetApplyByApplyDId_EcnApplyDetail

		#region _newGetApplyByReferenceId_EcnApply : SqlCommand
		/// <summary>
		/// 根据referenceId获取整单据
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetApplyByReferenceId_EcnApply()
		{
			// Finds the header or headers of any detail line with the given type and ReferenceId.
			// One header appears once for each matching line, so duplicates are possible if a
			// header has several such lines.
			SqlCommand cmd = new SqlCommand("select apply.* from ecn_ecnapply as apply inner join ecn_ecnapplydetail as t on t.applyid = apply.applyid " +
				" where t.EcnType=@EcnType and t.ReferenceId=@ReferenceId ");
			// EcnType is declared Int here although the detail column is tinyint; the SQL
			// comparison converts implicitly, so values 0–255 behave the same either way.
			cmd.Parameters.Add(new SqlParameter("@EcnType", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "EcnType", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReferenceId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ReferenceId", DataRowVersion.Current, null));
			return cmd;
		}
		#endregion _newGetApplyByReferenceId_EcnApply

		#region _newGetApplyByReferenceId_EcnApplyDetail : SqlCommand
		/// <summary>
		/// 根据referenceId获取一单据详细
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetApplyByReferenceId_EcnApplyDetail()
		{
			// Returns every detail line with the given type and ReferenceId across all headers,
			// not only one line.
			SqlCommand cmd = new SqlCommand("select t.* from ecn_ecnapply as apply inner join ecn_ecnapplydetail as t on t.applyid = apply.applyid " +
				" where t.EcnType=@EcnType and t.ReferenceId=@ReferenceId ");
			cmd.Parameters.Add(new SqlParameter("@EcnType", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "EcnType", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReferenceId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ReferenceId", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Looks up a line by the header's DocCode and the line's SortSeq and returns both ids. If
		/// two lines in one document share a SortSeq, both come back.
		/// </summary>
		protected SqlCommand _newGetApplyDIdBySortSeq()
		{
			// The comma join with a.ApplyId = b.ApplyId in WHERE acts as an inner join. Headers
			// without lines therefore never appear.
			SqlCommand cmd = new SqlCommand("select a.ApplyId , ApplyDId " +
				" from ecn_ecnapply a ,ecn_ecnapplydetail b " +
				" where " +
				" a.ApplyId = b.ApplyId  and a.DocCode = @DocCode and b.SortSeq = @SortSeq ");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DocCode", DataRowVersion.Default, null));
			// The source version for @SortSeq is Original and for @DocCode is Default. The
			// difference only matters when an adapter binds the command to a row, because a
			// hand-set Value is used as given.
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", DataRowVersion.Original, null));
			return cmd;
		}
		#endregion _newGetApplyByReferenceId_EcnApplyDetail

		#region _newIsEmplExist : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsEmplExist()
		{
			// Selects the full person row for an employee code. The caller can treat any returned
			// row as proof the code exists.
			SqlCommand cmd = new SqlCommand("select * from person where cPersonCode=@EmplCode");
			cmd.Parameters.Add(new SqlParameter("@EmplCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EmplCode", DataRowVersion.Default, null));
			return cmd;
		}
		#endregion _newIsEmplExist

		#region _newGetApplyProcess : SqlCommand
		/// <summary>
		/// 返回文档处理过程基本信息
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetApplyProcess(Hashtable controlParam)
		{
			// The search runs one of two SQL texts depending on the "User" entry. The parameter
			// list added afterwards is the same for both.
			SqlCommand cmd = null;
			// The branch is taken only when the table is non-null, contains "User", and that
			// value's text is non-empty. In every other case the unfiltered query is used.
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// The "User" text is inserted verbatim between the parentheses of CreateUser IN
				// (...), so it must already be a valid SQL list. For example, 'u1','u2' becomes
				// CreateUser in ( 'u1','u2'). A single unquoted name, or any text that does not
				// form such a list, breaks the statement.
				cmd = new SqlCommand("SELECT aa.ApplyId,aa.DocCode,aa.DocDate,aa.Status,aa.AuditStatus, aa.GradeId,aa.ReasonId,aa.EmplCode,aa.PlanAuditDate,aa.PlanReleaseDate,aa.Auditor,aa.AuditDate,aa.Submitor,aa.SubmitDate,aa.Releaser,aa.ReleaseDate,aa.Status,aa.AuditStatus, aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts , aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 ,aa.VTid,p.cPersonName,g.Description as GradeDesc, g.Grade as Grade, g.Code as GradeCode, d.cDepName, r.Code as ReasonCode,r.Description as ReasonDesc,aa.SubmitTime,aa.ReleaseTime,aa.CloseUser,aa.CloseDate,aa.CloseTime,aa.audittime, d.cdepcode as DeptCode, CONVERT(CHAR,Convert(MONEY,aa.Ufts),2) as Ufts1,aa.iReturnCount as ReturnCount " +
					" from ecn_ecnapply as aa " +
					" left outer join person as p on p.cPersonCode = aa.EmplCode" +
					" left outer join ecn_ecnreason as r on r.ReasonId = aa.ReasonId " +
					" left outer join Department as d on d.cDepCode = p.cDepCode " +
					" left outer join ecn_ecngrade as g on g.GradeId = aa.GradeId " +
					" where aa.doccode>=@SCode " +
					" and (aa.doccode<=@ECode or @ECode = '')" +
					" and aa.DocDate>=@SDate " +
					" and aa.DocDate<=@EDate " +
					" and coalesce(aa.EmplCode,'')>=@SEmpl " +
					" and (coalesce(aa.EmplCode,'')<=@EEmpl or @EEmpl = '')" +
					" and coalesce(d.cDepCode,'')>=@SDept " +
					" and (coalesce(d.cDepCode,'') <= @EDept or @EDept = '') " +
					" and g.Grade>=@SGrade " +
					" and g.Grade<=@EGrade " +
					" and aa.PlanReleaseDate>=@SPDate " +
					" and aa.PlanReleaseDate<=@EPDate " +
					" and aa.status in( @Status1, @Status2,@Status3)" +
					" and aa.AuditStatus in( @AuditStatus1, @AuditStatus2, @AuditStatus3, @AuditStatus4) AND aa.CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// This branch has the same text as the one above without the creator filter. A
				// change to the column list or filters must be made in both.
				cmd = new SqlCommand("SELECT aa.ApplyId,aa.DocCode,aa.DocDate,aa.Status,aa.AuditStatus, aa.GradeId,aa.ReasonId,aa.EmplCode,aa.PlanAuditDate,aa.PlanReleaseDate,aa.Auditor,aa.AuditDate,aa.Submitor,aa.SubmitDate,aa.Releaser,aa.ReleaseDate,aa.Status,aa.AuditStatus, aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts , aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 ,aa.VTid,p.cPersonName,g.Description as GradeDesc, g.Grade as Grade, g.Code as GradeCode, d.cDepName, r.Code as ReasonCode,r.Description as ReasonDesc,aa.SubmitTime,aa.ReleaseTime,aa.CloseUser,aa.CloseDate,aa.CloseTime,aa.audittime, d.cdepcode as DeptCode, CONVERT(CHAR,Convert(MONEY,aa.Ufts),2) as Ufts1,aa.iReturnCount as ReturnCount " +
					" from ecn_ecnapply as aa " +
					" left outer join person as p on p.cPersonCode = aa.EmplCode" +
					" left outer join ecn_ecnreason as r on r.ReasonId = aa.ReasonId " +
					" left outer join Department as d on d.cDepCode = p.cDepCode " +
					" left outer join ecn_ecngrade as g on g.GradeId = aa.GradeId " +
					" where aa.doccode>=@SCode " +
					" and (aa.doccode<=@ECode or @ECode = '')" +
					" and aa.DocDate>=@SDate " +
					" and aa.DocDate<=@EDate " +
					" and coalesce(aa.EmplCode,'')>=@SEmpl " +
					" and (coalesce(aa.EmplCode,'')<=@EEmpl or @EEmpl = '')" +
					" and coalesce(d.cDepCode,'')>=@SDept " +
					" and (coalesce(d.cDepCode,'') <= @EDept or @EDept = '') " +
					" and g.Grade>=@SGrade " +
					" and g.Grade<=@EGrade " +
					" and aa.PlanReleaseDate>=@SPDate " +
					" and aa.PlanReleaseDate<=@EPDate " +
					" and aa.status in( @Status1, @Status2,@Status3)" +
					" and aa.AuditStatus in( @AuditStatus1, @AuditStatus2, @AuditStatus3, @AuditStatus4)");
			}
			// Each string range has a start bound and an end bound. An empty end code means the
			// range is open at the top, because of the "or @ECode = ''" test. A start of ''
			// matches every code, since every string sorts at or after the empty string.
			cmd.Parameters.Add(new SqlParameter("@SCode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SCode", DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@ECode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ECode", DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "SDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EDate", DataRowVersion.Current, null));
			// The employee and department bounds compare coalesce(column, ''). A document with no
			// employee or no department is treated as '' and passes when the start bound is ''.
			cmd.Parameters.Add(new SqlParameter("@SEmpl", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SEmpl", DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@EEmpl", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EEmpl", DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@SDept", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SDept", DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@EDept", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EDept", DataRowVersion.Default, null));
			// g.Grade comes from a left join. A document whose GradeId has no grade row gets a
			// null Grade, which fails both comparisons, so it drops out of the result whatever the
			// bounds are. The same holds for a null DocDate or PlanReleaseDate.
			cmd.Parameters.Add(new SqlParameter("@SGrade", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SGrade", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@EGrade", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "EGrade", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@SPDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "SPDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EPDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EPDate", DataRowVersion.Current, null));
			// Three status slots feed an IN list, so the caller must fill all three. To match a
			// single status, for example 1, pass 1 in every slot. A slot left null matches nothing
			// but leaves the other slots working.
			cmd.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "Status1", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "Status2", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "Status3", DataRowVersion.Original, null));
			// The four AuditStatus slots work like the status slots: repeat a value to select
			// fewer distinct statuses.
			cmd.Parameters.Add(new SqlParameter("@AuditStatus1", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "AuditStatus1", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@AuditStatus2", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "AuditStatus2", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@AuditStatus3", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "AuditStatus3", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@AuditStatus4", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "AuditStatus4", DataRowVersion.Original, null));
			return cmd;
		}
		#endregion _newGetApplyProcess
		#region _newGetApplyHeadRefI : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetApplyHeadRefI()
		{
			// Lists documents with Status = 3, the value the audit command writes, for use as
			// reference sources. Grade, reason, employee and department names come through left
			// joins, so their absence does not hide a document.
			SqlCommand cmd = new SqlCommand("select aa.ApplyId, DocCode, DocDate,b.Grade, b.Description as GradeDesc,c.Description as ReasonDesc, d.cPersonName as EmplName, e.cDepName as DeptName, aa.PlanAuditDate, aa.PlanReleaseDate " +
				" , aa.Define1 AS Define1, aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16 " +
				" from ecn_ecnapply aa" +
				" left outer join ecn_ecngrade b" +
				" on aa.GradeId = b.GradeId" +
				" left outer join ecn_ecnreason c" +
				" on aa.ReasonId = c.ReasonId" +
				" left outer join person d" +
				" on aa.EmplCode = d.cPersonCode" +
				" left outer join department e" +
				" on d.cDepCode = e.cDepCode" +
				" where aa.Status = 3 and aa.DocCode between coalesce(@SCode,'') and coalesce(@ECode,'zzzzzzzzzzzzzzzzzzzzzzzzzzzzzz') and ((coalesce(@EmplCode,'') = '' or aa.EmplCode = @EmplCode) and aa.PlanReleaseDate Between coalesce(@SRDate,'1900-1-1') and coalesce(@ERDate,'2099-12-31') and (@Grade = -1 or b.Grade = @Grade))");
			// A null @SCode becomes '', and a null @ECode becomes a run of thirty 'z' characters.
			// That lets null bounds stand for an open range, although a code that sorts after the
			// z run would still be excluded. Null release dates likewise fall back to fixed early
			// and late dates.
			cmd.Parameters.Add(new SqlParameter("@SCode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SCode", DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@ECode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ECode", DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@SRDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "SRDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ERDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "ERDate", DataRowVersion.Current, null));
			// An @EmplCode of null or '' disables the employee filter. @Grade = -1 disables the
			// grade filter, so a caller wanting all grades must pass -1, not null. A null @Grade
			// fails both tests and returns no rows.
			cmd.Parameters.Add(new SqlParameter("@EmplCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EmplCode", DataRowVersion.Default, null));
			cmd.Parameters.Add(new SqlParameter("@Grade", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "Grade", DataRowVersion.Original, null));
			return cmd;
		}
		#endregion _newGetApplyHeadRefI
		#region _newGetApplyBodyRefI : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetApplyBodyRefI()
		{
			// Fetches the lines of one header for one EcnType, with the part's inventory code,
			// free items and inventory details. The comma joins act as inner joins, so a line
			// whose PartId has no bas_part row, or whose InvCode has no inventory row, is left
			// out.
			SqlCommand cmd = new SqlCommand("select a.ApplyDId,a.SortSeq,a.NewFlag,a.Version,a.VersionDesc,a.VersionEffDate,a.IdentCode,a.IdentDesc,b.InvCode,c.cInvName,c.cInvStd,b.Free1,b.Free2,b.Free3,b.Free4,b.Free5,b.Free6,b.Free7,b.Free8,b.Free9,b.Free10, c.cInvAddCode,c.cInvDefine1,c.cInvDefine2,c.cInvDefine3,c.cInvDefine4,c.cInvDefine5,c.cInvDefine6,c.cInvDefine7,c.cInvDefine8,c.cInvDefine9,c.cInvDefine10,c.cInvDefine11,c.cInvDefine12,c.cInvDefine13, c.cInvDefine14,c.cInvDefine15,c.cInvDefine16 " +
				" from ecn_ecnapplydetail a,bas_part b, inventory c" +
				" where a.ApplyId = @Id and a.EcnType = @EcnType and a.PartId = b.PartId and b.InvCode = c.cInvCode");
			// The header id parameter is named @Id here rather than @ApplyId. Callers must use
			// this name when setting values.
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "Id", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EcnType", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "EcnType", DataRowVersion.Current, null));
			return cmd;
		}
		#endregion _newGetApplyBodyRefI
		#region _newGetAuditStatusByDocCode : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetAuditStatusByDocCode()
		{
			// Reads AuditStatus by document code. DocCode is not the key, so more than one row can
			// come back if codes repeat. ExecuteScalar would then return only the first.
			SqlCommand cmd = new SqlCommand("select AuditStatus from ecn_ecnapply where DocCode = @DocCode");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30));
			return cmd;
		}
		#endregion _newGetAuditStatusByDocCode
		#region _newIsValidStdBom : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsValidStdBom()
		{
			// Counts detail lines of EcnType 1 that use this part and version and whose header is
			// not in Status 4, the value the close command sets. A count above zero means a header
			// that is not closed still refers to that version.
			SqlCommand cmd = new SqlCommand("SELECT count(1) as cnt FROM ecn_ecnapply h, ecn_ecnapplydetail d WHERE d.version = @Version and d.ecntype = 1 and d.partid = @PartId and d.applyid = h.applyid and h.status <> 4 ");
			cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4));
			cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 4));
			return cmd;
		}
		#endregion _newIsValidStdBom
		#region _newIsValidSubBom : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsValidSubBom()
		{
			// Same count as the version check, but it matches the detail's identcode instead of
			// version. The NVarChar parameter has no size, so its length follows the value that is
			// set.
			SqlCommand cmd = new SqlCommand("SELECT count(1) as cnt FROM ecn_ecnapply h, ecn_ecnapplydetail d WHERE d.identcode = @IdentCode and d.ecntype = 1 and d.partid = @PartId and d.applyid = h.applyid and h.status <> 4 ");
			cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4));
			cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar));
			return cmd;
		}
		#endregion _newIsValidSubBom
		#region _newIsValidStdRouting : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsValidStdRouting()
		{
			// Routing counterpart of the standard check: it uses EcnType 2, matching
			// _newIsExistRouting, and likewise ignores headers in Status 4.
			SqlCommand cmd = new SqlCommand("SELECT count(1) as cnt FROM ecn_ecnapply h, ecn_ecnapplydetail d WHERE d.version = @Version and d.ecntype = 2 and d.partid = @PartId and d.applyid = h.applyid and h.status <> 4 ");
			cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4));
			cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 4));
			return cmd;
		}
		#endregion _newIsValidStdRouting
		#region _newIsValidSubRouting : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsValidSubRouting()
		{
			// Routing counterpart keyed by identcode, with EcnType 2 and closed headers (Status 4)
			// excluded.
			SqlCommand cmd = new SqlCommand("SELECT count(1) as cnt FROM ecn_ecnapply h, ecn_ecnapplydetail d WHERE d.identcode = @IdentCode and d.ecntype = 2 and d.partid = @PartId and d.applyid = h.applyid and h.status <> 4 ");
			cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4));
			cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar));
			return cmd;
		}
		#endregion _newIsValidSubRouting
		#region _newIsRefByEcnNote : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsRefByEcnNote()
		{
			// Counts ecn_ecnnote rows that point at one detail line. A count of zero means no note
			// uses that line.
			SqlCommand cmd = new SqlCommand("select count(1) from ecn_ecnnote where applydid = @applydid");
			cmd.Parameters.Add(new SqlParameter("@applydid", SqlDbType.Int, 4));
			return cmd;
		}
		#endregion _newIsRefByEcnNote
		#region _newIsRefByEcnNotes : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsRefByEcnNotes()
		{
			// Same count at header level: any note pointing at the header's ApplyId is counted.
			SqlCommand cmd = new SqlCommand("select count(1) from ecn_ecnnote where applyid = @applyid");
			cmd.Parameters.Add(new SqlParameter("@applyid", SqlDbType.Int, 4));
			return cmd;
		}
		#endregion _newIsRefByEcnNotes
		#region _newIsExistBom : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsExistBom()
		{
			// Returns a row for each new-flag BOM line (EcnType 1, NewFlag 1) of the header that
			// conflicts with an existing BOM of the same parent part. A conflict is a match on
			// version, effective date or identcode; one matching field is enough. An empty result
			// means no conflict.
			SqlCommand cmd = new SqlCommand("select 1 from ecn_ecnapplydetail a,bom_bom b,bom_parent c where a.ApplyId = @ApplyId and a.EcnType = 1 and a.NewFlag = 1 and b.BomId = c.BomId and a.PartId = c.ParentId and (a.Version = b.Version or a.VersionEffDate = b.VersionEffDate or a.IdentCode  = b.IdentCode )");
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4));
			return cmd;
		}
		#endregion _newIsExistBom
		#region _newIsExistRouting : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsExistRouting()
		{
			// Routing counterpart: it matches EcnType 2 new-flag lines against sfc_prouting
			// through sfc_proutingpart, with the same three-way OR test.
			SqlCommand cmd = new SqlCommand("select 1 from ecn_ecnapplydetail a,sfc_prouting b,sfc_proutingpart c where a.ApplyId = @ApplyId and a.EcnType = 2 and a.NewFlag = 1 and b.PRoutingId = c.PRoutingId and a.PartId = c.PartId and (a.Version = b.Version or a.VersionEffDate = b.VersionEffDate or a.IdentCode  = b.IdentCode)");
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int, 4));
			return cmd;
		}
		#endregion _newIsExistRouting
		#region _newUpdDocNo : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newUpdDocNo()
		{
			SqlCommand cmd = null;
			// Rewrites only the document number. There is no Ufts check, so it applies even if the
			// row has changed since it was read. A duplicate code is not rejected here, which is
			// what _newIsExistCode is there to check first.
			cmd = new SqlCommand("update ecn_ecnapply set doccode = @Code where applyid = @Id");
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 30));
			return cmd;
		}
		#endregion _newUpdDocNo
		#region _newIsExistCode : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsExistCode()
		{
			SqlCommand cmd = null;
			// Returns a row of 1 for each header that already has the code. No row means the code
			// is free.
			cmd = new SqlCommand("select 1 from ecn_ecnapply where doccode = @Code");
			cmd.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 30));
			return cmd;
		}
		#endregion _newIsExistCode
		#region _newIsExistRefNo : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsExistRefNo()
		{
			SqlCommand cmd = null;
			// Counts the lines of one header whose ReferenceId is positive. A null ReferenceId
			// fails the > 0 test and is not counted.
			cmd = new SqlCommand("select count(1) from ecn_ecnapplydetail d, ecn_ecnapply h where h.applyid = d.applyid and h.applyid = @Id and d.referenceid > 0");
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			return cmd;
		}
		#endregion _newIsExistRefNo
		#region _newIsHaveNoRefed : SqlCommand
		/// <summary>
		/// 是否有未生成变更后数据的明细行
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsHaveNoRefed()
		{
			SqlCommand cmd = null;
			// The inverse test: it returns a row for each line whose ReferenceId is exactly 0.
			// Lines with a null ReferenceId match neither this query nor the positive count.
			cmd = new SqlCommand("Select 1 from ecn_ecnapplydetail where applyid = @applyid and referenceid = 0");
			cmd.Parameters.Add(new SqlParameter("@applyid", SqlDbType.Int, 10));
			return cmd;
		}
		#endregion _newIsHaveNoRefed
		#region _newAduit : SqlCommand
		/// <summary>
		/// 审核
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newAduit(Hashtable controlParam)
		{
			// The audit sets Status to 3 and stamps the audit time from the server clock with
			// getdate(). The audit date, auditor, AuditStatus and workflow state come from
			// parameters.
			SqlCommand cmd = null;
			// The creator filter is added on the same condition as in every other command that
			// takes a Hashtable: non-null table, "User" present and non-empty.
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// The version check compares the text form of Ufts, the same conversion that
				// produces Ufts1, with @ufts. Passing '' skips the check. Passing null matches
				// nothing, because both comparisons with null are unknown, so no row is updated.
				cmd = new SqlCommand("update ecn_ecnapply set Status = 3,AuditStatus = @Auditstatus, Auditor = @Auditor, AuditDate = @AuditDate,audittime =  getdate(), iverifystate = @VerifyState where applyid = @Id and (CONVERT(CHAR,Convert(MONEY,Ufts),2) = @ufts or @ufts = '') AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// Same audit without the creator filter. The caller can read the affected-row
				// count, where zero means the version, id or owner did not match.
				cmd = new SqlCommand("update ecn_ecnapply set Status = 3,AuditStatus = @Auditstatus, Auditor = @Auditor, AuditDate = @AuditDate,audittime =  getdate(), iverifystate = @VerifyState where applyid = @Id and (CONVERT(CHAR,Convert(MONEY,Ufts),2) = @ufts or @ufts = '')");
			}
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@Auditstatus", SqlDbType.Int));
			cmd.Parameters.Add(new SqlParameter("@Auditor", SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@AuditDate", SqlDbType.DateTime));
			// @ufts is NVarChar without a size and holds the Ufts1 text, not the binary timestamp.
			// Passing the raw byte array here would not match the CHAR comparison.
			cmd.Parameters.Add(new SqlParameter("@ufts", SqlDbType.NVarChar));
			cmd.Parameters.Add(new SqlParameter("@VerifyState", SqlDbType.Int));
			return cmd;
		}
		#endregion _newAduit
		#region _newSubmit : SqlCommand
		/// <summary>
		/// 提交
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newSubmit(Hashtable controlParam)
		{
			// Submitting sets AuditStatus to 2 and iVerifyState to 1, and stamps submittime from
			// the server clock.
			SqlCommand cmd = null;
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// This command compares the binary timestamp directly. A null @ufts bypasses the
				// check through "@ufts is null", whereas the audit command uses '' for that
				// purpose.
				cmd = new SqlCommand("update ecn_ecnapply set AuditStatus = 2, Submitor = @Submitor, Iswfcontrolled = @Iswfcontrolled,SubmitDate = @SubmitDate,submittime = getdate(), iVerifyState = 1  where applyid = @Id and (ufts = @ufts or @ufts is null) AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// The same submit without the creator restriction. The workflow flag
				// @Iswfcontrolled is written into IsWFControlled as given.
				cmd = new SqlCommand("update ecn_ecnapply set AuditStatus = 2, Submitor = @Submitor, Iswfcontrolled = @Iswfcontrolled,SubmitDate = @SubmitDate,submittime = getdate(), iVerifyState = 1  where applyid = @Id and (ufts = @ufts or @ufts is null)");
			}
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@Iswfcontrolled", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@Submitor", SqlDbType.NVarChar, 20));
			cmd.Parameters.Add(new SqlParameter("@SubmitDate", SqlDbType.DateTime));
			// Typed Timestamp, so the caller passes the 8-byte Ufts value or DBNull to skip the
			// version check.
			cmd.Parameters.Add(new SqlParameter("@ufts", SqlDbType.Timestamp));
			return cmd;
		}
		#endregion _newSubmit
		#region _newReduceReturnCnt : SqlCommand
		/// <summary>
		/// 反审时，退回数减一
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newReduceReturnCnt(Hashtable controlParam)
		{
			// Decrements the return counter by one. The SQL has no lower bound, so a count of 0
			// becomes -1, and a null count stays null.
			SqlCommand cmd = null;
			if (controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// A null @Ufts disables the version test, as in submit. Otherwise the binary row
				// version must match exactly.
				cmd = new SqlCommand("update ecn_ecnapply set ireturncount = ireturncount - 1 where applyid = @Id and (ufts = @Ufts or @Ufts is null) AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// Unfiltered variant. Zero affected rows means the id was not found or the version
				// had changed.
				cmd = new SqlCommand("update ecn_ecnapply set ireturncount = ireturncount - 1 where applyid = @Id and (ufts = @Ufts or @Ufts is null)");
			}
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp));
			return cmd;
		}
		#endregion _newReduceReturnCnt
		#region _newClose : SqlCommand
		/// <summary>
		/// 关闭
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newClose(Hashtable controlParam)
		{
			// Closing sets Status to 4, the value that the validity checks above exclude. It
			// records the closing user, the current time, and a close date truncated to midnight.
			SqlCommand cmd = null;
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// closedate converts getdate() to text with style 101 (mm/dd/yyyy) and back, which
				// drops the time part. For example, a call in the afternoon stores that same day
				// at 00:00.
				cmd = new SqlCommand("update ecn_ecnapply set Status = 4, closetime = getdate(), closedate = convert(datetime, convert(nchar(10), getdate(), 101), 101),closeuser = @CloseUser where applyid = @Id and ufts = @ufts AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// Here ufts = @ufts has no null escape. A null @ufts never equals anything, so the
				// caller must always supply the current timestamp.
				cmd = new SqlCommand("update ecn_ecnapply set Status = 4, closetime = getdate(), closedate = convert(datetime, convert(nchar(10), getdate(), 101), 101),closeuser = @CloseUser where applyid = @Id and ufts = @ufts");
			}
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@CloseUser", SqlDbType.NVarChar, 20));
			// @ufts is the raw binary timestamp, unlike the text form used by audit and unaudit.
			cmd.Parameters.Add(new SqlParameter("@ufts", SqlDbType.Timestamp));
			return cmd;
		}
		#endregion _newClose
		#region _newOpen : SqlCommand
		/// <summary>
		/// 打开
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newOpen(Hashtable controlParam)
		{
			// Reopening sets Status back to 1 and clears the close, audit and submit fields.
			// AuditStatus and iVerifyState are left as they are.
			SqlCommand cmd = null;
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// The exact Ufts match is required, with no null bypass, so a stale or missing
				// timestamp leaves the row untouched.
				cmd = new SqlCommand("update ecn_ecnapply set Status = 1,closetime = null, closedate = null,Auditor = null, AuditDate = null,AuditTime = null,Submitor = null, SubmitDate = null, submittime = null where applyid = @Id and ufts = @ufts AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// The same reopen without the creator filter. The caller learns about a version
				// conflict only from a zero affected-row count.
				cmd = new SqlCommand("update ecn_ecnapply set Status = 1,closetime = null, closedate = null,Auditor = null, AuditDate = null,AuditTime = null,Submitor = null, SubmitDate = null, submittime = null where applyid = @Id and ufts = @ufts");
			}
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@ufts", SqlDbType.Timestamp));
			return cmd;
		}
		#endregion _newOpen
		#region _newUnAduit : SqlCommand
		/// <summary>
		/// 反审
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newUnAduit(Hashtable controlParam)
		{
			// Unauditing sets Status to 1, clears auditor, audit date and audit time, and writes
			// AuditStatus and iVerifyState from the parameters. Submit data is kept.
			SqlCommand cmd = null;
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// Like the audit, it compares the Ufts1 text form with @Ufts, and an empty string
				// skips the check.
				cmd = new SqlCommand("update ecn_ecnapply set Status = 1,AuditStatus = @Auditstatus, Auditor = null, AuditDate = null,audittime = null, iverifystate = @VerifyState where applyid = @Id and (CONVERT(CHAR,Convert(MONEY,Ufts),2) = @Ufts or @Ufts = '') AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// Unfiltered variant of the unaudit, with the same text-based version test.
				cmd = new SqlCommand("update ecn_ecnapply set Status = 1,AuditStatus = @Auditstatus, Auditor = null, AuditDate = null,audittime = null, iverifystate = @VerifyState where applyid = @Id and (CONVERT(CHAR,Convert(MONEY,Ufts),2) = @Ufts or @Ufts = '')");
			}
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 4));
			cmd.Parameters.Add(new SqlParameter("@Auditstatus", SqlDbType.Int));
			// NVarChar with no size, to carry the text produced by CONVERT(CHAR, CONVERT(MONEY,
			// Ufts), 2).
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.NVarChar));
			cmd.Parameters.Add(new SqlParameter("VerifyState", SqlDbType.Int));
			return cmd;
		}
		#endregion _newUnAduit
		#region _newReturn : SqlCommand
		/// <summary>
		/// 退回
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newReturn(Hashtable controlParam)
		{
			// Returning adds one to iReturnCount and changes nothing else. A null count stays
			// null, because null + 1 is null.
			SqlCommand cmd = null;
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// The exact binary Ufts match is required. The header id parameter here is
				// @ApplyId, not @Id as in most state commands.
				cmd = new SqlCommand("update ecn_ecnapply set iReturnCount = iReturnCount + 1 where applyid = @ApplyId and ufts = @Ufts AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// Unfiltered variant with the same exact-version requirement.
				cmd = new SqlCommand("update ecn_ecnapply set iReturnCount = iReturnCount + 1 where applyid = @ApplyId and ufts = @Ufts");
			}
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp));
			return cmd;
		}
		#endregion _newReturn
		#region _newReject : SqlCommand
		/// <summary>
		/// 驳回
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newReject(Hashtable controlParam)
		{
			// Increments the return counter like the return command, but with no Ufts condition,
			// so it applies even if the row has changed since it was read.
			SqlCommand cmd = null;
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// Only the creator filter, when present, can limit which rows the reject command
				// updates.
				cmd = new SqlCommand("update ecn_ecnapply set iReturnCount = iReturnCount + 1 where applyid = @ApplyId AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				cmd = new SqlCommand("update ecn_ecnapply set iReturnCount = iReturnCount + 1 where applyid = @ApplyId");
			}
			cmd.Parameters.Add(new SqlParameter("@ApplyId", SqlDbType.Int));
			return cmd;
		}
		#endregion _newReject
		#region _newUnSubmit : SqlCommand
		/// <summary>
		/// 弃审
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newUnSubmit(Hashtable controlParam)
		{
			// Undoing a submit resets AuditStatus and status to 1 and iVerifyState to 0, and
			// clears the auditor, audit date and submit fields. AuditTime is not in the SET list.
			SqlCommand cmd = null;
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// An exact binary Ufts match is required. Because the command does not check the
				// current AuditStatus, it also applies to a document that was never submitted.
				cmd = new SqlCommand("update ecn_ecnapply set AuditStatus = 1, status = 1, Auditor = null, AuditDate = null,Submitor = null, SubmitDate = null, submittime = null, iVerifyState = 0  where applyid = @Id and ufts = @ufts AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// Unfiltered variant. Both variants need the caller to pass the timestamp read
				// most recently.
				cmd = new SqlCommand("update ecn_ecnapply set AuditStatus = 1, status = 1, Auditor = null, AuditDate = null,Submitor = null, SubmitDate = null, submittime = null, iVerifyState = 0  where applyid = @Id and ufts = @ufts");
			}
			cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@ufts", SqlDbType.Timestamp));
			return cmd;
		}
		#endregion _newUnSubmit
		#region _newGetWorkFlowState : SqlCommand
		/// <summary>
		/// 返回文档工作流状态
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetWorkFlowState()
		{
			// Reads the workflow state of one header. ExecuteScalar returns null when the id does
			// not exist, and DBNull when the column is null.
			SqlCommand cmd = new SqlCommand("select iVerifyState from ecn_ecnapply where applyid = @applyid");
			cmd.Parameters.Add(new SqlParameter("@applyid", SqlDbType.Int));
			return cmd;
		}
		#endregion _newGetWorkFlowState
		#region _newUpdateWorkFlowState : SqlCommand
		/// <summary>
		/// 审核工作流中间产生的审核中的状态
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newUpdateWorkFlowState(Hashtable controlParam)
		{
			// Overwrites iVerifyState with no version check, so a workflow step can update the
			// state while other edits are in progress.
			SqlCommand cmd = null;
			if(controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// When a "User" list is given, the state changes only for documents whose creator
				// is in that list. Otherwise the id alone decides.
				cmd = new SqlCommand("update ecn_ecnapply set iVerifyState = @VerifyState where applyid = @applyid AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// Unfiltered variant: any header with the id gets the new state.
				cmd = new SqlCommand("update ecn_ecnapply set iVerifyState = @VerifyState where applyid = @applyid");
			}
			cmd.Parameters.Add(new SqlParameter("@applyid", SqlDbType.Int));
			cmd.Parameters.Add(new SqlParameter("@VerifyState", SqlDbType.Int));
			return cmd;
		}
		#endregion _newUpdateWorkFlowState
		#region _newGetDocCodeById : SqlCommand
		/// <summary>
		/// 根据applyid获取单号
		/// </summary>
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newGetDocCodeById()
		{
			// Returns the document number for an id, or no row if the id is unknown.
			SqlCommand cmd = new SqlCommand("select DocCode as DocCode from ecn_ecnapply where applyid = @applyId");
			cmd.Parameters.Add(new SqlParameter("@applyId", SqlDbType.Int, 4));
			return cmd;
		}
		#endregion _newGetDocCodeById
		#region _newIsHaveAuth : SqlCommand
		/// <returns>The SQL command object.</returns>
		protected SqlCommand _newIsHaveAuth(Hashtable controlParam)
		{
			// Counts the header with this id, restricted to the listed creators when "User" is
			// set. The result is 1 when the document exists and is visible to those users, and 0
			// otherwise.
			SqlCommand cmd = null;
			if (controlParam != null && controlParam.ContainsKey("User") && controlParam["User"].ToString() != "")
			{
				// The "User" text goes verbatim into the IN list, as in every filtered command, so
				// it must be a valid comma-separated SQL list.
				cmd = new SqlCommand("select count(1) from ecn_ecnapply where applyid = @applyid  AND CreateUser in ( " + controlParam["User"].ToString() + ")");
			}
			else
			{
				// Without a user list the count only tests whether the id exists, so any existing
				// document returns 1.
				cmd = new SqlCommand("select count(1) from ecn_ecnapply where applyid = @applyid ");
			}
			cmd.Parameters.Add(new SqlParameter("@applyid", SqlDbType.Int, 10));
			return cmd;
		}
		#endregion _newIsHaveAuth
	}
}
