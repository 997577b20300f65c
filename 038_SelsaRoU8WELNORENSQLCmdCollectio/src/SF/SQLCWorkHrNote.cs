/*
 * Builds the parameterized SqlCommand objects for a work-hour note stored in four linked tables.
 * sfc_workhrnote holds the head; sfc_workhrnotesum rows point to it by WorkHrId;
 * sfc_WorkhrNoteReason rows point to a sum row by WorkHrSumId; sfc_workhrnotedetail rows point to
 * a reason row by WorkHrReasonDId. Each table gets select-by-key, insert, update and delete
 * commands whose parameters name a source column and row version, so a SqlDataAdapter can fill
 * them from a DataRow; update and delete also require the Ufts timestamp read earlier. Further
 * commands step through heads in DocCode order, load all child rows of one head, look up ids and
 * codes, total completed quantities and add routing shift rows. No command gets a connection or
 * transaction here, and every method returns a new SqlCommand, so the caller attaches those and
 * sets any unbound parameter values before running it.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Data.SqlTypes;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
    /// <summary>
    /// Holds only command factories and declares no fields of its own, so the methods can be called
    /// in any order and as often as needed. The only side effect is that the controlParams
    /// overloads write into the Hashtable they are given.
    /// </summary>
    public class SQLCWorkHrNote : SqlCmdCollection
    {
        /// <summary>
        /// Does nothing beyond the base constructor; no command exists until a factory method is
        /// called.
        /// </summary>
        public SQLCWorkHrNote()
            : base()
        {
        }

 
		/// <summary>
		/// Reads one head row by WorkHrId, with every column aliased to its own name so the result
		/// keeps exactly these column names. Ufts is selected so that a later update or delete can
		/// compare it. An unknown id returns an empty result.
		/// </summary>
		protected SqlCommand _newDefaultSelectWorkhrNote()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("SELECT WorkHrId AS WorkHrId, DocCode AS DocCode, DocDate AS DocDate, MoId AS MoId, MoDId AS MoDId, MoRoutingId AS MoRoutingId, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid, ReasonCode AS ReasonCode FROM sfc_workhrnote WorkhrNote WHERE (WorkHrId = @WorkHrId)");
			// The SqlParameter arguments are, in order: name, type, size, direction, nullable
			// flag, precision, scale, source column, row version and value. The value is left null
			// here and is supplied later, either from a bound row or by the caller.
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrId", DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Inserts a head row whose WorkHrId is supplied in the statement rather than generated by
		/// the database, so the caller must choose a unique id before this runs. Ufts is left out
		/// because SQL Server fills timestamp columns itself.
		/// </summary>
		protected SqlCommand _newDefaultInsertWorkhrNote()
		{
			SqlCommand cmd=null;
			// The column list and the VALUES list must keep the same order, because INSERT pairs
			// them by position. The parameter collection, by contrast, is matched by name.
			cmd =new SqlCommand("INSERT INTO sfc_workhrnote(WorkHrId, DocCode, DocDate, MoId, MoDId, MoRoutingId, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 , VTid, ReasonCode) values (@WorkHrId, @DocCode, @DocDate, @MoId, @MoDId, @MoRoutingId, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 , @VTid, @ReasonCode)");
			// Parameters bind to DataRowVersion.Current, the values the new row holds. Of the
			// parameters added directly in this method, only WorkHrId and DocCode are flagged not
			// nullable.
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, (byte)0, (byte)0, "DocCode", DataRowVersion.Current, null));
			// Precision 23 and scale 3 match SQL Server datetime, which keeps milliseconds to
			// three digits.
			cmd.Parameters.Add(new SqlParameter("@DocDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, (byte)23, (byte)3, "DocDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MoId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "MoId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)5, (byte)0, "MoDId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "MoRoutingId", DataRowVersion.Current, null));
			// The SQL names @CreateDate through @UpdCount and @Define1 to @Define16, but this
			// method adds none of them. These two calls must add every one, because SQL Server
			// rejects a statement that uses a variable it was not given.
			CommonCMDParameters.Add_ModifyLog(cmd);
			CommonCMDParameters.Add_Define_Head(cmd);
			// VTid and ReasonCode are added after the helper-added parameters. SqlClient matches
			// text-command parameters by name, so this order need not follow the column list.
			cmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "VTid", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "ReasonCode", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Rewrites every head column except WorkHrId and Ufts, but only for the row whose WorkHrId
		/// and Ufts both equal the values first read. If another writer has changed the row since,
		/// its timestamp differs and zero rows are affected. Under a SqlDataAdapter, that raises
		/// DBConcurrencyException unless ContinueUpdateOnError is set.
		/// </summary>
		protected SqlCommand _newDefaultUpdateWorkhrNote()
		{
			SqlCommand cmd=null;
			// CreateDate, CreateTime, CreateUser and UpdCount are also assigned from parameters,
			// so the stored values become whatever the bound row carries. The statement itself
			// neither increments UpdCount nor stamps a time.
			cmd =new SqlCommand("UPDATE sfc_workhrnote SET DocCode = @DocCode, DocDate = @DocDate, MoId = @MoId, MoDId = @MoDId, MoRoutingId = @MoRoutingId, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 , VTid = @VTid, ReasonCode = @ReasonCode WHERE WorkHrId = @WorkHrId AND Ufts = @Ufts");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, (byte)0, (byte)0, "DocCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@DocDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, (byte)23, (byte)3, "DocDate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MoId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "MoId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)5, (byte)0, "MoDId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "MoRoutingId", DataRowVersion.Current, null));
			// These are the same helpers the insert uses, so a change to them affects the head
			// insert and update alike.
			CommonCMDParameters.Add_ModifyLog(cmd);
			CommonCMDParameters.Add_Define_Head(cmd);
			cmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "VTid", DataRowVersion.Current, null));
			// The key and timestamp bind to DataRowVersion.Original, the values loaded from the
			// database, while the SET values bind to Current. That split lets the WHERE clause
			// find the stored row even after its in-memory copy has been edited.
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrId", DataRowVersion.Original, null));
			// Ufts is a SQL Server timestamp: an eight-byte value the server changes on every
			// write to the row. That is why it serves as the version check.
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, (byte)0, (byte)0, "Ufts", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "ReasonCode", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Deletes one head row by its original WorkHrId and Ufts. It does not remove sum, reason
		/// or detail rows; the child tables have their own delete commands.
		/// </summary>
		protected SqlCommand _newDefaultDeleteWorkhrNote()
		{
			SqlCommand cmd=null;
			// Both conditions must hold, so a stale Ufts deletes nothing rather than removing a
			// row that has changed since it was read.
			cmd =new SqlCommand("DELETE FROM sfc_workhrnote WHERE (WorkHrId = @WorkHrId) AND (Ufts = @Ufts)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, (byte)0, (byte)0, "Ufts", DataRowVersion.Original, null));
			return cmd;
		}

		/// <summary>
		/// Reads one sum row by WorkHrSumId. Besides quantities and work hours, it returns
		/// AuxUnitCode, ChangeRate, PerWorkHr and Remark, which the reason and detail tables do not
		/// have.
		/// </summary>
		protected SqlCommand _newDefaultSelectWorkhrNoteSum()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("SELECT WorkHrSumId AS WorkHrSumId, WorkHrId AS WorkHrId, SortSeq AS SortSeq, MoRoutingDId AS MoRoutingDId, QualifiedQty AS QualifiedQty, ScrapQty AS ScrapQty, RefusedQty AS RefusedQty, WorkHr AS WorkHr, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, PerWorkHr AS PerWorkHr, Remark AS Remark FROM sfc_workhrnotesum WorkhrNoteSum WHERE (WorkHrSumId = @WorkHrSumId)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrSumId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrSumId", DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Inserts a sum row whose own id, parent WorkHrId and SortSeq are all supplied by the
		/// caller and flagged not nullable. Ufts is again left to the server.
		/// </summary>
		protected SqlCommand _newDefaultInsertWorkhrNoteSum()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("INSERT INTO sfc_workhrnotesum(WorkHrSumId, WorkHrId, SortSeq, MoRoutingDId, QualifiedQty, ScrapQty, RefusedQty, WorkHr , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 , AuxUnitCode, ChangeRate, PerWorkHr, Remark) values (@WorkHrSumId, @WorkHrId, @SortSeq, @MoRoutingDId, @QualifiedQty, @ScrapQty, @RefusedQty, @WorkHr , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 , @AuxUnitCode, @ChangeRate, @PerWorkHr, @Remark)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrSumId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrSumId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "SortSeq", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "MoRoutingDId", DataRowVersion.Current, null));
			// The quantity parameters are declared decimal(28,6): up to 22 digits before the point
			// and 6 after. WorkHr below is declared decimal(22,4), which allows 18 digits before
			// the point and 4 after.
			cmd.Parameters.Add(new SqlParameter("@QualifiedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "QualifiedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ScrapQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "ScrapQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@RefusedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "RefusedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)4, "WorkHr", DataRowVersion.Current, null));
			// Must supply @Define22 to @Define37, the sixteen detail-level define parameters the
			// SQL names. The same call serves the sum, reason and detail commands.
			CommonCMDParameters.Add_Define_Detail(cmd);
			cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", SqlDbType.NVarChar, 35, ParameterDirection.Input, true, (byte)0, (byte)0, "AuxUnitCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ChangeRate", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)6, "ChangeRate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PerWorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)4, "PerWorkHr", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Remark", SqlDbType.NVarChar, 255, ParameterDirection.Input, true, (byte)0, (byte)0, "Remark", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Rewrites a sum row, including its parent WorkHrId, so changing that column attaches the
		/// row to a different head. The WHERE clause checks WorkHrSumId and the original Ufts.
		/// </summary>
		protected SqlCommand _newDefaultUpdateWorkhrNoteSum()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("UPDATE sfc_workhrnotesum SET WorkHrId = @WorkHrId, SortSeq = @SortSeq, MoRoutingDId = @MoRoutingDId, QualifiedQty = @QualifiedQty, ScrapQty = @ScrapQty, RefusedQty = @RefusedQty, WorkHr = @WorkHr , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 , AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate, PerWorkHr = @PerWorkHr, Remark = @Remark WHERE WorkHrSumId = @WorkHrSumId AND Ufts = @Ufts");
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "SortSeq", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "MoRoutingDId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@QualifiedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "QualifiedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ScrapQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "ScrapQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@RefusedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "RefusedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)4, "WorkHr", DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(cmd);
			cmd.Parameters.Add(new SqlParameter("@WorkHrSumId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrSumId", DataRowVersion.Current, null));
			// The timestamp must be the value last read from the database; after any other write
			// to the row, nothing matches.
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, (byte)0, (byte)0, "Ufts", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", SqlDbType.NVarChar, 35, ParameterDirection.Input, true, (byte)0, (byte)0, "AuxUnitCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ChangeRate", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)6, "ChangeRate", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@PerWorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)4, "PerWorkHr", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Remark", SqlDbType.NVarChar, 255, ParameterDirection.Input, true, (byte)0, (byte)0, "Remark", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Removes one sum row under the same id-and-timestamp check. Reason rows that point to it
		/// by WorkHrSumId are left untouched.
		/// </summary>
		protected SqlCommand _newDefaultDeleteWorkhrNoteSum()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("DELETE FROM sfc_workhrnotesum WHERE (WorkHrSumId = @WorkHrSumId) AND (Ufts = @Ufts)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrSumId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrSumId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, (byte)0, (byte)0, "Ufts", DataRowVersion.Original, null));
			return cmd;
		}

		/// <summary>
		/// Reads one detail row by WorkHrDId. Detail rows link upward only through WorkHrReasonDId,
		/// and carry WorkShiftId, EmployCode, EQId, MoRoutingShiftId and separate reason codes for
		/// the qualified, refused and scrap quantities.
		/// </summary>
		protected SqlCommand _newDefaultSelectWorkhrNoteDetail()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("SELECT WorkHrDId AS WorkHrDId, WorkHrReasonDId AS WorkHrReasonDId, SortSeq AS SortSeq, WorkShiftId AS WorkShiftId, EmployCode AS EmployCode, QualifiedQty AS QualifiedQty, ScrapQty AS ScrapQty, RefusedQty AS RefusedQty, WorkHr AS WorkHr, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , EQId AS EQId, MoRoutingShiftId AS MoRoutingShiftId, ReasonCode AS ReasonCode, QualifiedReasonCode AS QualifiedReasonCode, RefusedReasonCode AS RefusedReasonCode, ScrapReasonCode AS ScrapReasonCode FROM sfc_workhrnotedetail WorkhrNoteDetail WHERE (WorkHrDId = @WorkHrDId)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrDId", DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Inserts a detail row with WorkHrDId, WorkHrReasonDId and SortSeq supplied and not
		/// nullable. The row stores no WorkHrSumId or WorkHrId, so its head can only be found by
		/// joining through the reason and sum tables, as the _All queries below do.
		/// </summary>
		protected SqlCommand _newDefaultInsertWorkhrNoteDetail()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("INSERT INTO sfc_workhrnotedetail(WorkHrDId, WorkHrReasonDId, SortSeq, WorkShiftId, EmployCode, QualifiedQty, ScrapQty, RefusedQty, WorkHr , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 , EQId, MoRoutingShiftId, ReasonCode, QualifiedReasonCode, RefusedReasonCode, ScrapReasonCode) values (@WorkHrDId, @WorkHrReasonDId, @SortSeq, @WorkShiftId, @EmployCode, @QualifiedQty, @ScrapQty, @RefusedQty, @WorkHr, @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 , @EQId, @MoRoutingShiftId, @ReasonCode, @QualifiedReasonCode, @RefusedReasonCode, @ScrapReasonCode)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrDId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkHrReasonDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrReasonDId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "SortSeq", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkShiftId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "WorkShiftId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EmployCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, (byte)0, (byte)0, "EmployCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@QualifiedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "QualifiedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ScrapQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "ScrapQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@RefusedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "RefusedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)4, "WorkHr", DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(cmd);
			cmd.Parameters.Add(new SqlParameter("@EQId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)0, (byte)0, "EQId", DataRowVersion.Current, null));
			// MoRoutingShiftId ties the detail row to a sfc_moroutingshift row.
			// _newGetCompletedQtyByMoRoutingShiftId totals QualifiedQty over this column.
			cmd.Parameters.Add(new SqlParameter("@MoRoutingShiftId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "MoRoutingShiftId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "ReasonCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@QualifiedReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "QualifiedReasonCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@RefusedReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "RefusedReasonCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ScrapReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "ScrapReasonCode", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Rewrites every detail column except its own id, including the parent WorkHrReasonDId,
		/// matching on the original WorkHrDId and Ufts.
		/// </summary>
		protected SqlCommand _newDefaultUpdateWorkhrNoteDetail()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("UPDATE sfc_workhrnotedetail SET WorkHrReasonDId = @WorkHrReasonDId, SortSeq = @SortSeq, WorkShiftId = @WorkShiftId, EmployCode = @EmployCode, QualifiedQty = @QualifiedQty, ScrapQty = @ScrapQty, RefusedQty = @RefusedQty, WorkHr = @WorkHr , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 , EQId = @EQId, MoRoutingShiftId = @MoRoutingShiftId, ReasonCode = @ReasonCode, QualifiedReasonCode = @QualifiedReasonCode, RefusedReasonCode = @RefusedReasonCode, ScrapReasonCode = @ScrapReasonCode WHERE WorkHrDId = @WorkHrDId AND Ufts = @Ufts");
			cmd.Parameters.Add(new SqlParameter("@WorkHrReasonDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrReasonDId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "SortSeq", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkShiftId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "WorkShiftId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@EmployCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, (byte)0, (byte)0, "EmployCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@QualifiedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "QualifiedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ScrapQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "ScrapQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@RefusedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "RefusedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)4, "WorkHr", DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(cmd);
			// The key and timestamp come from the Original version and the rest from Current.
			// Since binding is by name, their position among the other parameters does not matter.
			cmd.Parameters.Add(new SqlParameter("@WorkHrDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrDId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, (byte)0, (byte)0, "Ufts", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@EQId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)0, (byte)0, "EQId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MoRoutingShiftId", SqlDbType.Int, 4, ParameterDirection.Input, true, (byte)10, (byte)0, "MoRoutingShiftId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "ReasonCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@QualifiedReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "QualifiedReasonCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@RefusedReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "RefusedReasonCode", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ScrapReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "ScrapReasonCode", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Deletes one detail row only if its timestamp is unchanged since it was read.
		/// </summary>
		protected SqlCommand _newDefaultDeleteWorkhrNoteDetail()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("DELETE FROM sfc_workhrnotedetail WHERE (WorkHrDId = @WorkHrDId) AND (Ufts = @Ufts)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrDId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, (byte)0, (byte)0, "Ufts", DataRowVersion.Original, null));
			return cmd;
		}

		/// <summary>
		/// Reads one reason row, which sits between a sum row (via WorkHrSumId) and its detail
		/// rows. It holds quantities, work hours, defines and a single ReasonCode.
		/// </summary>
		protected SqlCommand _newDefaultSelectWorkhrNoteReason()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("SELECT WorkHrReasonDId AS WorkHrReasonDId, WorkHrSumId AS WorkHrSumId, SortSeq AS SortSeq, QualifiedQty AS QualifiedQty, ScrapQty AS ScrapQty, RefusedQty AS RefusedQty, WorkHr AS WorkHr, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , ReasonCode AS ReasonCode FROM sfc_WorkhrNoteReason WorkhrNoteReason WHERE (WorkHrReasonDId = @WorkHrReasonDId)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrReasonDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrReasonDId", DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// Inserts a reason row whose id, parent WorkHrSumId and SortSeq are all required. As
		/// elsewhere, Ufts is omitted and the id comes from the caller.
		/// </summary>
		protected SqlCommand _newDefaultInsertWorkhrNoteReason()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("INSERT INTO sfc_WorkhrNoteReason(WorkHrReasonDId, WorkHrSumId, SortSeq, QualifiedQty, ScrapQty, RefusedQty, WorkHr , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 , ReasonCode) values (@WorkHrReasonDId, @WorkHrSumId, @SortSeq, @QualifiedQty, @ScrapQty, @RefusedQty, @WorkHr , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 , @ReasonCode)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrReasonDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrReasonDId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkHrSumId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrSumId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "SortSeq", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@QualifiedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "QualifiedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ScrapQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "ScrapQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@RefusedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "RefusedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)4, "WorkHr", DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(cmd);
			cmd.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "ReasonCode", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Rewrites a reason row, parent link included, under the usual check on the original
		/// WorkHrReasonDId and Ufts.
		/// </summary>
		protected SqlCommand _newDefaultUpdateWorkhrNoteReason()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("UPDATE sfc_WorkhrNoteReason SET WorkHrSumId = @WorkHrSumId, SortSeq = @SortSeq, QualifiedQty = @QualifiedQty, ScrapQty = @ScrapQty, RefusedQty = @RefusedQty, WorkHr = @WorkHr , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 , ReasonCode = @ReasonCode WHERE WorkHrReasonDId = @WorkHrReasonDId AND Ufts = @Ufts");
			cmd.Parameters.Add(new SqlParameter("@WorkHrSumId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrSumId", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "SortSeq", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@QualifiedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "QualifiedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@ScrapQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "ScrapQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@RefusedQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)28, (byte)6, "RefusedQty", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@WorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, (byte)22, (byte)4, "WorkHr", DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(cmd);
			cmd.Parameters.Add(new SqlParameter("@WorkHrReasonDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrReasonDId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, (byte)0, (byte)0, "Ufts", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, true, (byte)0, (byte)0, "ReasonCode", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// Deletes one reason row under the same timestamp check. Detail rows referring to it are
		/// left untouched.
		/// </summary>
		protected SqlCommand _newDefaultDeleteWorkhrNoteReason()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("DELETE FROM sfc_WorkhrNoteReason WHERE (WorkHrReasonDId = @WorkHrReasonDId) AND (Ufts = @Ufts)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrReasonDId", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte)10, (byte)0, "WorkHrReasonDId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, (byte)0, (byte)0, "Ufts", DataRowVersion.Original, null));
			return cmd;
		}

		/// <summary>
		/// Returns the WorkHrId of the head with the lowest DocCode. The join on MoDId keeps only
		/// heads whose MoDId matches a mom_orderdetail row, so a head with a null or unmatched
		/// MoDId is never reached by any of the navigation commands in this class.
		/// </summary>
		protected SqlCommand _newFirstId()
		{
			SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote,mom_orderdetail where mom_orderdetail.MoDId = sfc_workhrnote.MoDId order by sfc_workhrnote.doccode");
			
			return cmd;
		}
		
		protected SqlCommand _newPrevId()
		{
            // DocCode is compared as text under the column's collation, so '0010' sorts before
            // '009'. Codes only step in numeric order when they share a fixed width.
            SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote,mom_orderdetail where mom_orderdetail.MoDId = sfc_workhrnote.MoDId and sfc_workhrnote.doccode < @DocCode order by sfc_workhrnote.doccode desc ");
			// The parameter has no value yet; the caller sets it to the current head's code before
			// running the command.
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30));
			
			return cmd;
		}
		
		protected SqlCommand _newNextId()
		{
            SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote,mom_orderdetail where mom_orderdetail.MoDId = sfc_workhrnote.MoDId and sfc_workhrnote.doccode > @DocCode order by sfc_workhrnote.doccode ");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30));
			
			return cmd;
		}
		
		/// <summary>
		/// Returns the WorkHrId with the highest DocCode among heads joined to an order detail row,
		/// or no row when there are none.
		/// </summary>
		protected SqlCommand _newLastId()
		{
            return new SqlCommand("SELECT top 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote,mom_orderdetail where mom_orderdetail.MoDId = sfc_workhrnote.MoDId order by sfc_workhrnote.doccode desc");
        }

        /// <summary>
        /// Looks up a head's WorkHrId by DocCode and returns it in a column named cnt. An unknown
        /// code returns no row. A non-unique code returns several rows, with no ORDER BY to decide
        /// which comes first.
        /// </summary>
        protected SqlCommand _newGetIdByCode()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select WorkHrId as cnt from sfc_workhrnote where DocCode = @Code ");
            cmd.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 30));
            return cmd;
        }

        /// <summary>
        /// Reverse lookup of DocCode from WorkHrId; an unknown id returns no row.
        /// </summary>
        protected SqlCommand _newGetCodeById()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select DocCode from sfc_workhrnote where WorkHrId = @Id ");
            cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Finds the shift row under one MoRoutingDId whose WorkShiftId, EmployCode and EQId match
        /// the values in ht. Unlike the lookups above, the values are copied from ht when the
        /// command is built, so the Hashtable must be filled first.
        /// </summary>
        protected SqlCommand _newGetMoRoutingShiftIdByCode(Hashtable ht)
        {
            SqlCommand cmd = null;
            // coalesce lets an absent value match an absent column: a NULL WorkShiftId or EQId
            // becomes -1 on both sides, and a NULL EmployCode becomes ''. For example, ht holding
            // DBNull shift, 'E1' and DBNull equipment matches a row with a NULL shift, 'E1' and
            // NULL equipment; it also matches a stored -1 or ''. MoRoutingDId is not wrapped in
            // coalesce, so a NULL there matches nothing.
            cmd = new SqlCommand("select MoRoutingShiftId from sfc_moroutingshift where coalesce(WorkShiftId,-1) = coalesce(@WorkShiftId,-1) and coalesce(EmployCode,'') = coalesce(@EmployCode,'') and coalesce(EQId,-1) = coalesce(@EQId,-1) and MoRoutingDId = @MoRoutingDId ");
            // new SqlParameter(name, value) infers the SQL type from each value. A key missing
            // from ht yields null, and a parameter whose Value is null is not sent at all, so the
            // caller must put DBNull.Value wherever it means no value.
            cmd.Parameters.Add(new SqlParameter("@WorkShiftId", ht["WorkShiftId"]));
            cmd.Parameters.Add(new SqlParameter("@EmployCode", ht["EmployCode"]));
            cmd.Parameters.Add(new SqlParameter("@EQId", ht["EQId"]));
            cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", ht["MoRoutingDId"]));
            return cmd;
        }

        /// <summary>
        /// Tests whether a DocCode exists: returns one row holding 1 per matching head, or no row
        /// when the code is unused.
        /// </summary>
        protected SqlCommand _newGetCntByCode()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select 1 as cnt from sfc_workhrnote where DocCode = @Code ");
            cmd.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 30));
            return cmd;
        }

        /// <summary>
        /// Totals the qualified quantity recorded against one routing shift, scaled by the owning
        /// sum row's ChangeRate.
        /// </summary>
        protected SqlCommand _newGetCompletedQtyByMoRoutingShiftId()
        {
            SqlCommand cmd = null;
            // Each detail row is joined to its reason row, then to its sum row, to reach
            // ChangeRate; a NULL rate counts as 1. For details of 10 at rate 2.5 and 4 at a NULL
            // rate, the result is 10*2.5 + 4*1 = 29. With no matching details, SUM returns one row
            // holding NULL, not 0. Details with a NULL QualifiedQty add nothing.
            cmd = new SqlCommand("select sum(d.QualifiedQty*coalesce(s.ChangeRate,1)) from sfc_workhrnotedetail d inner join sfc_workhrnotereason r on r.WorkHrReasonDId = d.WorkHrReasonDId inner join sfc_workhrnotesum s on s.WorkHrSumId = r.WorkHrSumId where d.MoRoutingShiftId = @MoRoutingShiftId ");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingShiftId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// The same total taken at the sum level: over every sum row for one MoRoutingDId, each
        /// QualifiedQty is multiplied by its own ChangeRate, or by 1 when that is NULL. No matching
        /// rows also yields NULL.
        /// </summary>
        protected SqlCommand _newGetCompletedQtyByMoRoutingDId()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select sum(QualifiedQty*coalesce(ChangeRate,1)) from sfc_workhrnotesum where MoRoutingDId = @MoRoutingDId ");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", SqlDbType.Int));
            return cmd;
        }

        protected SqlCommand _newGetCntByShiftId()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select 1 as cnt from sfc_moroutingshift where MoRoutingDId = @MoRoutingDId and WorkShiftId = @WorkShiftId ");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@WorkShiftId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Checks whether any sum row refers to a MoRoutingDId, returning one row of 1 per such sum
        /// row or none.
        /// </summary>
        protected SqlCommand _newGetCntByMoRoutingDId()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select 1 as cnt from sfc_workhrnotesum where MoRoutingDId = @MoRoutingDId ");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Loads every detail row of one head. Detail rows carry no WorkHrId, so the query joins
        /// detail to reason by WorkHrReasonDId and reason to sum by WorkHrSumId, then filters on
        /// sum.WorkHrId. The aliases match the single-row detail select, so both results have the
        /// same column names. Rows come back in no set order.
        /// </summary>
        protected SqlCommand _newSelectWorkhrNoteDetail_All()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("SELECT aa.WorkHrDId AS WorkHrDId, aa.WorkHrReasonDId AS WorkHrReasonDId, aa.SortSeq AS SortSeq, aa.WorkShiftId AS WorkShiftId, aa.EmployCode AS EmployCode, aa.QualifiedQty AS QualifiedQty, aa.ScrapQty AS ScrapQty, aa.RefusedQty AS RefusedQty, aa.WorkHr AS WorkHr, aa.Ufts AS Ufts , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 , aa.EQId AS EQId, aa.MoRoutingShiftId AS MoRoutingShiftId, aa.ReasonCode AS ReasonCode, aa.QualifiedReasonCode AS QualifiedReasonCode, aa.RefusedReasonCode AS RefusedReasonCode, aa.ScrapReasonCode AS ScrapReasonCode  FROM sfc_workhrnotedetail aa, sfc_workhrnotesum WorkhrNoteSum, sfc_WorkhrNoteReason WorkhrNoteReason  WHERE (WorkhrNoteSum.WorkHrSumId = WorkhrNoteReason.WorkHrSumId) AND (WorkhrNoteReason.WorkHrReasonDId = aa.WorkHrReasonDId) AND (WorkhrNoteSum.WorkHrId = @WorkHrId)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4));
			return cmd;
		}

		/// <summary>
		/// Loads every reason row of one head by going through its sum rows. It returns the same
		/// columns as the single-row reason select, and reasons under another head's sum rows are
		/// excluded by the WorkHrId filter.
		/// </summary>
		protected SqlCommand _newSelectWorkhrNoteReason_All()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("SELECT aa.WorkHrReasonDId AS WorkHrReasonDId, aa.WorkHrSumId AS WorkHrSumId, aa.SortSeq AS SortSeq, aa.QualifiedQty AS QualifiedQty, aa.ScrapQty AS ScrapQty, aa.RefusedQty AS RefusedQty, aa.WorkHr AS WorkHr, aa.Ufts AS Ufts , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 , aa.ReasonCode AS ReasonCode FROM sfc_WorkhrNoteReason aa, sfc_workhrnotesum WorkhrNoteSum WHERE (WorkhrNoteSum.WorkHrSumId = aa.WorkHrSumId) AND (WorkhrNoteSum.WorkHrId = @WorkHrId)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4));
			return cmd;
		}

		/// <summary>
		/// Loads every sum row of one head. Sum rows hold WorkHrId directly, so no join is needed.
		/// </summary>
		protected SqlCommand _newSelectWorkhrNoteSum_All()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("SELECT WorkHrSumId AS WorkHrSumId, WorkHrId AS WorkHrId, SortSeq AS SortSeq, MoRoutingDId AS MoRoutingDId, QualifiedQty AS QualifiedQty, ScrapQty AS ScrapQty, RefusedQty AS RefusedQty, WorkHr AS WorkHr, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, PerWorkHr AS PerWorkHr, Remark AS Remark FROM sfc_workhrnotesum WorkhrNoteSum WHERE (WorkHrId = @WorkHrId)");
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4));
			return cmd;
		}

		/// <summary>
		/// Changes only the DocCode of one head, with no Ufts check. Because SQL Server changes a
		/// timestamp on every write, running this makes any Ufts read earlier for that head stale.
		/// A later update or delete built above with the old value will then match no row until the
		/// head is read again.
		/// </summary>
		protected SqlCommand _newUpdDocNo()
		{
			SqlCommand cmd=null;
			cmd =new SqlCommand("update sfc_workhrnote set DocCode = @DocCode where WorkHrId = @WorkHrId");
			// For a fixed-length type such as Int, SqlParameter ignores the size given here.
			cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 10));
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30));
			return cmd;
		}

		/// <summary>
		/// Adds one sfc_moroutingshift row and increments the owning routing's UpdCount in the same
		/// batch. All values are copied from ht when the command is built, and MoRoutingShiftId
		/// itself must come from the caller.
		/// </summary>
		protected SqlCommand _newAddMoRoutingShift(Hashtable ht)
		{
			SqlCommand cmd=null;

            // The INSERT ... SELECT over the existing shifts of the same MoRoutingDId computes the
            // next SortSeq: with rows 1, 2 and 3 present, it inserts 4. An aggregate without GROUP
            // BY returns one row even when nothing matches, so the first shift still gets
            // coalesce(NULL,0)+1 = 1. The second statement adds 1 to UpdCount of the sfc_morouting
            // row reached through sfc_moroutingdetail.
            cmd = new SqlCommand("insert sfc_moroutingshift(MoRoutingShiftId,MoRoutingDId,SortSeq,WorkShiftId,Qty,CompletedQty,EmployCode,EQId) select @MoRoutingShiftId,@MoRoutingDId,coalesce(max(SortSeq),0)+1,@WorkShiftId,@Qty,@CompletedQty,@EmployCode,@EQId from sfc_moroutingshift where MoRoutingDId = @MoRoutingDId; update sfc_morouting set UpdCount = UpdCount + 1 from sfc_morouting,sfc_moroutingdetail where sfc_morouting.MoRoutingId = sfc_moroutingdetail.MoRoutingId and sfc_moroutingdetail.MoRoutingDId = @MoRoutingDId ");
			// A key absent from ht gives a null parameter, which is not sent. Every value the SQL
			// uses must therefore be present in ht, with DBNull.Value standing for no value.
			cmd.Parameters.Add(new SqlParameter("@MoRoutingShiftId", ht["MoRoutingShiftId"]));
			cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", ht["MoRoutingDId"]));
			cmd.Parameters.Add(new SqlParameter("@SortSeq", ht["SortSeq"]));
			cmd.Parameters.Add(new SqlParameter("@WorkShiftId", ht["WorkShiftId"]));
			cmd.Parameters.Add(new SqlParameter("@EmployCode", ht["EmployCode"]));
			cmd.Parameters.Add(new SqlParameter("@EQId", ht["EQId"]));
			cmd.Parameters.Add(new SqlParameter("@Qty", ht["Qty"]));
			cmd.Parameters.Add(new SqlParameter("@CompletedQty", ht["CompletedQty"]));
			return cmd;
		}

        /// <summary>
        /// Runs the same query as the first-head overload without arguments. It also records in
        /// controlParams which qualified columns of this query hold the creating user and the
        /// department; MDeptCode is available here only through the join to mom_orderdetail.
        /// </summary>
        protected SqlCommand _newFirstId(Hashtable controlParams)
        {
			SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote,mom_orderdetail where mom_orderdetail.MoDId = sfc_workhrnote.MoDId order by sfc_workhrnote.doccode");
			
            // A null controlParams is allowed and simply skips the recording. Existing KeyUser and
            // KeyDepartment entries are overwritten by the Hashtable indexer.
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_workhrnote.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
			return cmd;
		}
		
		protected SqlCommand _newPrevId(Hashtable controlParams)
		{
            SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote,mom_orderdetail where mom_orderdetail.MoDId = sfc_workhrnote.MoDId and sfc_workhrnote.doccode < @DocCode order by sfc_workhrnote.doccode desc ");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30));
			
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_workhrnote.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
			return cmd;
		}
		
		protected SqlCommand _newNextId(Hashtable controlParams)
		{
            SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote,mom_orderdetail where mom_orderdetail.MoDId = sfc_workhrnote.MoDId and sfc_workhrnote.doccode > @DocCode order by sfc_workhrnote.doccode ");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30));
			
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_workhrnote.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
			return cmd;
		}
		
        /// <summary>
        /// Last-head query that records the same two column names in controlParams when the table
        /// is given.
        /// </summary>
        protected SqlCommand _newLastId(Hashtable controlParams)
        {
            SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote,mom_orderdetail where mom_orderdetail.MoDId = sfc_workhrnote.MoDId order by sfc_workhrnote.doccode desc");

            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_workhrnote.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
            return cmd;
        }

		/// <summary>
		/// First-head navigation restricted to heads that reach at least one detail row through
		/// their sum and reason rows; heads missing any of those levels are skipped. A head with
		/// several detail rows appears once per row in the join, but TOP 1 returns only a single
		/// WorkHrId.
		/// </summary>
		protected SqlCommand _newDetailSFirstId(Hashtable controlParams)
		{
			SqlCommand cmd = new SqlCommand("SELECT TOP 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote INNER JOIN mom_orderdetail ON mom_orderdetail.MoDId = sfc_workhrnote.MoDId INNER JOIN sfc_workhrnotesum ON sfc_workhrnote.WorkHrId = sfc_workhrnotesum.WorkHrId INNER JOIN sfc_workhrnotereason ON sfc_workhrnotereason.WorkHrSumId=sfc_workhrnotesum.WorkHrSumId INNER JOIN sfc_workhrnotedetail ON sfc_workhrnotedetail.WorkHrReasonDId = sfc_workhrnotereason.WorkHrReasonDId ORDER BY sfc_workhrnote.doccode");
			
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_workhrnote.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
			return cmd;
		}
		
		/// <summary>
		/// Nearest lower DocCode among heads that have detail rows. Duplicate join rows of one head
		/// share its DocCode, so the strict &lt; steps past all of them together.
		/// </summary>
		protected SqlCommand _newDetailSPrevId(Hashtable controlParams)
		{
			SqlCommand cmd = new SqlCommand("SELECT TOP 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote INNER JOIN mom_orderdetail ON mom_orderdetail.MoDId = sfc_workhrnote.MoDId INNER JOIN sfc_workhrnotesum ON sfc_workhrnote.WorkHrId = sfc_workhrnotesum.WorkHrId INNER JOIN sfc_workhrnotereason ON sfc_workhrnotereason.WorkHrSumId=sfc_workhrnotesum.WorkHrSumId INNER JOIN sfc_workhrnotedetail ON sfc_workhrnotedetail.WorkHrReasonDId = sfc_workhrnotereason.WorkHrReasonDId WHERE sfc_workhrnote.doccode < @DocCode ORDER BY sfc_workhrnote.doccode DESC ");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30));
			
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_workhrnote.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
			return cmd;
		}
		
		protected SqlCommand _newDetailSNextId(Hashtable controlParams)
		{
			SqlCommand cmd = new SqlCommand("SELECT TOP 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote INNER JOIN mom_orderdetail ON mom_orderdetail.MoDId = sfc_workhrnote.MoDId INNER JOIN sfc_workhrnotesum ON sfc_workhrnote.WorkHrId = sfc_workhrnotesum.WorkHrId INNER JOIN sfc_workhrnotereason ON sfc_workhrnotereason.WorkHrSumId=sfc_workhrnotesum.WorkHrSumId INNER JOIN sfc_workhrnotedetail ON sfc_workhrnotedetail.WorkHrReasonDId = sfc_workhrnotereason.WorkHrReasonDId WHERE sfc_workhrnote.doccode > @DocCode ORDER BY sfc_workhrnote.doccode ");
			cmd.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30));
			
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_workhrnote.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
			return cmd;
		}
		
		/// <summary>
		/// Highest DocCode among heads that have at least one detail row, or no row when there are
		/// none.
		/// </summary>
		protected SqlCommand _newDetailSLastId(Hashtable controlParams)
		{
            SqlCommand cmd = new SqlCommand("SELECT TOP 1 sfc_workhrnote.WorkHrId FROM sfc_workhrnote INNER JOIN mom_orderdetail ON mom_orderdetail.MoDId = sfc_workhrnote.MoDId INNER JOIN sfc_workhrnotesum ON sfc_workhrnote.WorkHrId = sfc_workhrnotesum.WorkHrId INNER JOIN sfc_workhrnotereason ON sfc_workhrnotereason.WorkHrSumId=sfc_workhrnotesum.WorkHrSumId INNER JOIN sfc_workhrnotedetail ON sfc_workhrnotedetail.WorkHrReasonDId = sfc_workhrnotereason.WorkHrReasonDId ORDER BY sfc_workhrnote.doccode DESC");
			
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_workhrnote.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
            return cmd;
        }

        /// <summary>
        /// Loads one head's detail rows flattened with their sum row's columns, giving one result
        /// row per detail. sum.SortSeq is renamed SumSortSeq so it does not clash with the detail's
        /// SortSeq. The reason row only links the two and contributes no columns.
        /// </summary>
        protected SqlCommand _newSelectWorkhrNoteSumDetail_All()
        {
            SqlCommand cmd = null;
            // SumRow = -1 and DetailRow = -1 use T-SQL's alias = expression form to add two
            // constant columns, each holding -1 on every row.
            cmd = new SqlCommand("SELECT aa.WorkHrDId AS WorkHrDId, aa.WorkHrReasonDId AS WorkHrReasonDId, aa.SortSeq AS SortSeq, aa.WorkShiftId AS WorkShiftId, aa.EmployCode AS EmployCode, aa.QualifiedQty AS QualifiedQty, aa.ScrapQty AS ScrapQty, aa.RefusedQty AS RefusedQty, aa.WorkHr AS WorkHr, aa.Ufts AS Ufts , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 , aa.EQId AS EQId, aa.MoRoutingShiftId AS MoRoutingShiftId, aa.ReasonCode AS ReasonCode, aa.QualifiedReasonCode AS QualifiedReasonCode, aa.RefusedReasonCode AS RefusedReasonCode, aa.ScrapReasonCode AS ScrapReasonCode, sum.WorkHrSumId AS WorkHrSumId, sum.SortSeq AS SumSortSeq, sum.WorkHrId AS WorkHrId, sum.MoRoutingDId AS MoRoutingDId, sum.AuxUnitCode AS AuxUnitCode, sum.ChangeRate AS ChangeRate, sum.PerWorkHr AS PerWorkHr, sum.Remark AS Remark, SumRow = -1, DetailRow = -1  FROM sfc_workhrnotedetail aa, sfc_workhrnotesum sum, sfc_WorkhrNoteReason rea  WHERE (sum.WorkHrSumId = rea.WorkHrSumId) AND (rea.WorkHrReasonDId = aa.WorkHrReasonDId) AND (sum.WorkHrId = @WorkHrId)");
            cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int, 4));
            return cmd;
        }
    }
}
