/*
 * Builds parameterized SqlCommand objects for the ecn_ecnapply and ecn_ecnnote tables and their
 * detail tables; it never opens a connection or executes anything itself. SQLCEcnProcess holds
 * one-off commands for the apply side: binding a reference id, running the release procedure,
 * reading a plan start date, deleting a routing and reverting an audit. SQLCEcnNote holds the
 * header and detail select, insert, update and delete commands, plus lookups, existence checks and
 * first/previous/next/last navigation by DocCode. Every factory builds a fresh command on each
 * call, so the methods share no state and callers never share a parameter collection. Update and
 * delete commands match the Ufts rowversion for optimistic concurrency.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{
    #region  SQLCEcnProcess
    /// <summary>
    /// Factory for commands on ecn_ecnapply and ecn_ecnapplydetail; each method returns a new,
    /// unexecuted command with its parameters declared but their values left for the caller to set.
    /// </summary>
    public class SQLCEcnProcess : SqlCmdCollection
    {
        public SQLCEcnProcess()
        {
        }
   
        /// <summary>
        /// Writes ReferenceId onto one apply detail row, but only while its parent apply has status
        /// 1 and the detail's Ufts still equals the value the caller read.
        /// </summary>
        protected SqlCommand _newBindEcnRefToApply()
        {
            // UPDATE ... FROM joins the detail to its header so the header's status can gate the
            // update; a changed Ufts or another status makes it affect zero rows instead of
            // failing.
            SqlCommand _myCommmand = new SqlCommand("UPDATE ecn_ecnapplydetail SET ecn_ecnapplydetail.ReferenceId = @ReferenceId from ecn_ecnapply,ecn_ecnapplydetail " +
            "WHERE ecn_ecnapplydetail.ApplyDId = @ApplyDId and ecn_ecnapplydetail.Ufts = @Ufts and ecn_ecnapply.applyid = ecn_ecnapplydetail.applyid and ecn_ecnapply.status = 1");
            // ApplyDId comes from the Original row version, so the key the row was loaded with is
            // used; ReferenceId uses Current, the edited value, and may be null.
            _myCommmand.Parameters.Add(new SqlParameter("@ApplyDId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "ApplyDId", DataRowVersion.Original, null));
            _myCommmand.Parameters.Add(new SqlParameter("@ReferenceId", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "ReferenceId", DataRowVersion.Current, null));
            // Ufts has no source column, so the caller must set its value directly before
            // executing.
            _myCommmand.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp));

            return _myCommmand;
        }
  
        /// <summary>
        /// Runs Usp_ECN_ReleaseProcess with four positional arguments in the order account, apply
        /// id, user, date.
        /// </summary>
        protected SqlCommand _newReleaseProcess()
        {
            SqlCommand _myCommmand = new SqlCommand("exec Usp_ECN_ReleaseProcess @v_AccId,@v_ApplyId,@v_createuser,@v_createdate");
            // SqlClient binds these by name, so adding createdate before createuser does not swap
            // the arguments in the exec text.
            _myCommmand.Parameters.Add(new SqlParameter("@v_AccId", SqlDbType.NVarChar, 3));
            _myCommmand.Parameters.Add(new SqlParameter("@v_ApplyId", SqlDbType.Int, 10));
            _myCommmand.Parameters.Add(new SqlParameter("@v_createdate", SqlDbType.DateTime, 10));
            _myCommmand.Parameters.Add(new SqlParameter("@v_createuser", SqlDbType.NVarChar, 20));
            return _myCommmand;
        }
 
        /// <summary>
        /// Returns the earliest FUCD across mom_remorder rows whose order detail item is in
        /// inventory, filtered by the item's bMPS flag.
        /// </summary>
        protected SqlCommand _newGetPlanPeriodSDate()
        {
            // AND binds tighter than OR, so @MpsFlag = 1 keeps items with bMPS = 1 and @MpsFlag =
            // 2 keeps items with bMPS = 0; for example a value of 3 matches no rows, and MIN then
            // yields NULL.
            SqlCommand _myCommmand = new SqlCommand("select min(m.FUCD) from mom_remorder m,mom_orderdetail m1,inventory i where m.MoDId = m1.MoDId and i.cInvCode = m1.InvCode " +
            "and (@MpsFlag = 1 and i.bMPS = 1 or @MpsFlag = 2 and i.bMPS = 0)");
            // Declared with source column MpsFlag and the Original version, but a plain query
            // reads only the value the caller sets.
            _myCommmand.Parameters.Add(new SqlParameter("@MpsFlag", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "MpsFlag", DataRowVersion.Original, null));
            return _myCommmand;
        }
   
        protected SqlCommand _newDelEcnProutingById()
        {
            SqlCommand _myCommmand = null;
            _myCommmand = new SqlCommand("Exec Usp_BO_DelEcnProuting");
            _myCommmand.Parameters.Add(new SqlParameter("@v_proutingid", SqlDbType.Int, 10));
            return _myCommmand;
        }

        protected SqlCommand _newUnAduit()
        {
            // Resets the apply to Status 1, clears Auditor, AuditDate and audittime, and sets
            // AuditStatus and iverifystate from parameters, for the row with applyid = @Id.
            SqlCommand _myCommand = new SqlCommand("update ecn_ecnapply set Status = 1,AuditStatus = @Auditstatus, Auditor = null, AuditDate = null,audittime = null, iverifystate = @VerifyState where applyid = @Id and (CONVERT(CHAR,Convert(MONEY,Ufts),2) = @Ufts or @Ufts = '')");
            _myCommand.Parameters.Add(new SqlParameter("@Status", SqlDbType.TinyInt, 1));
            _myCommand.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 4));
            _myCommand.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp));
            return _myCommand;
        }
    }
    #endregion

    #region SQLCEcnNote
    /// <summary>
    /// Factory for the ecn_ecnnote header and ecn_ecnnotedetail line commands, together with
    /// navigation, lookup and existence checks used around them.
    /// </summary>
    public class SQLCEcnNote : SqlCmdCollection
    {
        public SQLCEcnNote()
        {
        }

        /// <summary>
        /// Loads one header row by NoteId, aliasing each column to its own name so that result
        /// column names match the table columns the other commands map to.
        /// </summary>
        protected SqlCommand _newDefaultSelectEcnNote()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            _myCommmand = new System.Data.SqlClient.SqlCommand("SELECT NoteId AS NoteId, ApplyId AS ApplyId, ApplyDId AS ApplyDId, DocCode AS DocCode, DocDate AS DocDate, EmplCode AS EmplCode, DeptCode AS DeptCode " +
            ", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts "+
            ", Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, "+
            "Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid FROM ecn_ecnnote EcnNote WHERE (NoteId = @NoteId)");
            // Only the type is given, so the caller sets the value and the size is taken from it.
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteId", System.Data.SqlDbType.Int));
            return _myCommmand;
        }

        /// <summary>
        /// 创建InsertEcnNote
        /// </summary>
        protected SqlCommand _newDefaultInsertEcnNote()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // NoteId is inserted explicitly, so the caller must assign it before insert; Ufts is
            // left out because SQL Server sets a rowversion column itself.
            _myCommmand = new System.Data.SqlClient.SqlCommand("INSERT INTO ecn_ecnnote(NoteId, ApplyId, ApplyDId, DocCode, DocDate, EmplCode, DeptCode " +
            ", CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount " +
            ", Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, " +
            "Define14, Define15, Define16 , VTid ) values (@NoteId, @ApplyId, @ApplyDId, @DocCode, @DocDate, @EmplCode, @DeptCode , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , " +
            "@Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, " +
            "@Define14, @Define15, @Define16 , @VTid )");
            // Each parameter maps a SourceColumn with DataRowVersion.Current, so an adapter-style
            // caller fills them from the edited values of an added DataRow; the nullable flag is
            // true only for DocDate, EmplCode, DeptCode and VTid.
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteId", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyDId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyDId", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar,30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DocCode", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime,8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "DocDate", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmplCode", System.Data.SqlDbType.NVarChar,20, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "EmplCode", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DeptCode", System.Data.SqlDbType.NVarChar,12, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "DeptCode", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
            // The SQL also names @CreateDate through @UpdCount and @Define1 through @Define16,
            // none of which are added by name in this method; the command is passed to these two
            // helpers afterwards.
            CommonCMDParameters.Add_ModifyLog(_myCommmand);
            CommonCMDParameters.Add_Define_Head(_myCommmand); // 表头自定义项
            return _myCommmand;
        }

        protected SqlCommand _newDefaultUpdateEcnNote()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // NoteId is not in the SET list, so this command cannot change a note's key; it is
            // only used to find the row.
            _myCommmand = new System.Data.SqlClient.SqlCommand("UPDATE ecn_ecnnote SET ApplyId = @ApplyId, ApplyDId = @ApplyDId, DocCode = @DocCode, DocDate = @DocDate, EmplCode = @EmplCode, DeptCode = @DeptCode " +
            ", CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount " +
            ", Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, " +
            "Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 , VTid = @VTid WHERE NoteId = @NoteId AND ( Ufts = @Ufts )");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyDId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyDId", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar,30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DocCode", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime,8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "DocDate", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmplCode", System.Data.SqlDbType.NVarChar,20, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "EmplCode", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DeptCode", System.Data.SqlDbType.NVarChar,12, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "DeptCode", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
            // NoteId and Ufts read the Original version, the values as loaded, so if another
            // writer changed the row since then, Ufts no longer matches and zero rows are
            // affected, which a DataAdapter reports as a concurrency failure.
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteId", System.Data.DataRowVersion.Original, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp,8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            // As with the insert, the log and Define1 to Define16 placeholders are not added by
            // name here and the command goes through the same two helpers.
            CommonCMDParameters.Add_ModifyLog(_myCommmand);
            CommonCMDParameters.Add_Define_Head(_myCommmand); // 表头自定义项
            return _myCommmand;
        }

        protected SqlCommand _newDefaultDeleteEcnNote()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // Deletes only when both the key and the loaded Ufts still match; a row changed or
            // already removed by someone else gives zero affected rows.
            _myCommmand = new System.Data.SqlClient.SqlCommand("DELETE FROM ecn_ecnnote WHERE (NoteId = @NoteId) AND (Ufts = @Ufts)");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteId", System.Data.DataRowVersion.Original, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp,8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            return _myCommmand;
        }

        protected SqlCommand _newDefaultSelectEcnNoteDetail()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // Loads a single detail line by NoteDId with the same self-aliased columns as the
            // table, including Ufts for later update and delete checks.
            _myCommmand = new System.Data.SqlClient.SqlCommand("SELECT NoteDId AS NoteDId, NoteId AS NoteId, SortSeq AS SortSeq, Remark AS Remark, Ufts AS Ufts " +
            ", Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM ecn_ecnnotedetail EcnNoteDetail WHERE (NoteDId = @NoteDId)");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteDId", System.Data.DataRowVersion.Default, null));
            return _myCommmand;
        }

        protected SqlCommand _newDefaultInsertEcnNoteDetail()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // Like the header insert, NoteDId is supplied by the caller and Ufts is generated by
            // the server; Define22 to Define37 are named in the SQL but not added here.
            _myCommmand = new System.Data.SqlClient.SqlCommand("INSERT INTO ecn_ecnnotedetail(NoteDId, NoteId, SortSeq, Remark " +
            ", Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 ) values (@NoteDId, @NoteId, @SortSeq, @Remark " +
            ", @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 )");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteDId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteDId", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteId", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar,255, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Remark", System.Data.DataRowVersion.Current, null));
            // Define22 through Define37 are not added by name in this method; the command is
            // passed to this helper after the fixed columns.
            CommonCMDParameters.Add_Define_Detail(_myCommmand); // 表体自定义项
            return _myCommmand;
        }

        protected SqlCommand _newDefaultUpdateEcnNoteDetail()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // NoteId is in the SET list, so a line can be moved to another note; NoteDId itself is
            // not changed.
            _myCommmand = new System.Data.SqlClient.SqlCommand("UPDATE ecn_ecnnotedetail SET NoteId = @NoteId, SortSeq = @SortSeq, Remark = @Remark " +
            ", Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37  WHERE NoteDId = @NoteDId AND ( Ufts = @Ufts )");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteId", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", System.Data.DataRowVersion.Current, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar,255, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Remark", System.Data.DataRowVersion.Current, null));
            // The helper runs before the key parameters are added; SqlClient binds text command
            // parameters by name, so this order does not affect the WHERE clause.
            CommonCMDParameters.Add_Define_Detail(_myCommmand); // 表体自定义项
            // Key and Ufts use the Original version for the same optimistic concurrency check as
            // the header update.
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteDId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteDId", System.Data.DataRowVersion.Original, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp,8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            return _myCommmand;
        }

        protected SqlCommand _newDefaultDeleteEcnNoteDetail()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // Same zero-rows-on-conflict behaviour as the header delete, applied per line.
            _myCommmand = new System.Data.SqlClient.SqlCommand("DELETE FROM ecn_ecnnotedetail WHERE (NoteDId = @NoteDId) AND (Ufts = @Ufts)");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteDId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteDId", System.Data.DataRowVersion.Original, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp,8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            return _myCommmand;
        }

        //根据分页拿第一张ecn变更单
        protected SqlCommand _newFirstNoteId()
        {
            // Ordering is by DocCode as text under the column's collation, not by NoteId; an empty
            // table returns no row.
            return new SqlCommand("SELECT top 1 noteid FROM ecn_ecnnote order by doccode asc ");
        }

        //根据分页拿前一张ecn变更单
        protected SqlCommand _newPrevNoteId()
        {
            // Returns the note whose DocCode is the largest one below @DocCode; codes of unequal
            // length compare as text, so '10' sorts before '9' and stepping back from '9' can land
            // on '10'.
            SqlCommand _myCommmand = new SqlCommand("select top 1 noteid from ecn_ecnnote where doccode < @DocCode order by doccode desc");
            // No size is given, so SqlClient takes it from the value the caller sets.
            _myCommmand.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar));
            return _myCommmand;
        }

        //根据分页拿后一张ecn变更单
        protected SqlCommand _newNextNoteId()
        {
            // Mirror of the previous-note query: the smallest DocCode above @DocCode, and no row
            // when @DocCode is already the last.
            System.Data.SqlClient.SqlCommand _myCommmand = new SqlCommand("select top 1 noteid from ecn_ecnnote where doccode > @DocCode order by doccode asc");
            _myCommmand.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar));
            return _myCommmand;
        }

        //拿到最后一张ecn变更单
        protected SqlCommand _newLastNoteId()
        {
            // Highest DocCode under the same text ordering as the first-note query.
            System.Data.SqlClient.SqlCommand _myCommmand = new SqlCommand("SELECT top 1 noteid FROM ecn_ecnnote order by doccode desc");
            return _myCommmand;
        }

        protected SqlCommand _newGetNoteIdByDocCode()
        {
            // The id comes back in a column named Id rather than NoteId; any caller that reads by
            // name must use Id.
            SqlCommand _myCommand = new SqlCommand("SELECT NoteId As Id FROM ecn_ecnnote WHERE DocCode = @DocCode");
            // Length 30 matches the DocCode size used in the insert and update commands.
            _myCommand.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar, 30, ParameterDirection.Input, false, 0, 0, "DocCode", DataRowVersion.Default, null));
            return _myCommand;
        }

        //检查用户是否存在
        protected SqlCommand _newIsEmplExist()
        {
            // Existence is judged by whether any person row comes back for the code; all columns
            // are returned even though none are needed for the check.
            SqlCommand _myCommmand = new SqlCommand("select * from person where cPersonCode=@EmplCode");
            _myCommmand.Parameters.Add(new SqlParameter("@EmplCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, 0, 0, "EmplCode", DataRowVersion.Default, null));
            return _myCommmand;
        }

        //检查部门是否存在
        protected SqlCommand _newIsDeptExist()
        {
            // Same pattern as the employee check, keyed on cDepCode with the 12-character size
            // used for DeptCode elsewhere.
            System.Data.SqlClient.SqlCommand _myCommmand = new System.Data.SqlClient.SqlCommand("select * from Department where cDepCode=@DeptCode");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DeptCode", System.Data.SqlDbType.NVarChar,12, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DeptCode", System.Data.DataRowVersion.Default, null));
            return _myCommmand;
        }
 
        //根据变更申请单Id判断变更申请单明细表中是否存在。
        protected SqlCommand _newIsApplyExist()
        {
            // Returns a row only when the detail exists and belongs to that apply; a valid
            // ApplyDId under a different ApplyId yields no rows.
            System.Data.SqlClient.SqlCommand _myCommmand = new System.Data.SqlClient.SqlCommand("select * from ecn_ecnapply a ,ecn_ecnapplydetail b where a.applyid=b.applyid and a.applyid=@ApplyId and b.applyDid=@ApplyDId");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyId", System.Data.DataRowVersion.Original, null));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyDId", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ApplyDId", System.Data.DataRowVersion.Original, null));
            return _myCommmand;
        }

        protected System.Data.SqlClient.SqlCommand _newSelectEcnNoteDetail_All()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // Same columns as the single-line select but keyed on NoteId, so it returns every line
            // of one note in no guaranteed order, as there is no ORDER BY.
            _myCommmand = new System.Data.SqlClient.SqlCommand("SELECT NoteDId AS NoteDId, NoteId AS NoteId, SortSeq AS SortSeq, Remark AS Remark, Ufts AS Ufts " +
            ", Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM ecn_ecnnotedetail EcnNoteDetail WHERE (NoteId = @NoteId)");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoteId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "NoteId", System.Data.DataRowVersion.Default, null));
            return _myCommmand;
        }

        /// <summary>
        /// 根据Id更新单据号码
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newUpdDocNo()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // Sets DocCode by NoteId without the Ufts check, so it neither fails on nor detects a
            // concurrent edit, and it changes the row's Ufts, which later optimistic updates
            // compare.
            _myCommmand = new System.Data.SqlClient.SqlCommand("update ecn_ecnnote set doccode = @Code where noteid = @Id");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar,30));
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", System.Data.SqlDbType.Int,10));
            return _myCommmand;
        }

        /// <summary>
        /// 判断单据编码是否已经存在
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newIsExistCode()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // Selects the constant 1 once per matching row, so the caller checks whether any row
            // is returned rather than reading a count.
            _myCommmand = new System.Data.SqlClient.SqlCommand("select 1 from ecn_ecnnote where doccode = @Code");
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 30));
            return _myCommmand;
        }

        protected System.Data.SqlClient.SqlCommand _newSelectEcnNotesByApply()
        {
            System.Data.SqlClient.SqlCommand _myCommmand = null;
            // The left joins keep notes whose EmplCode or DeptCode has no person or department
            // row, returning null names; the inner join to UFSystem..UA_User drops any note whose
            // CreateUser has no user row.
            _myCommmand = new System.Data.SqlClient.SqlCommand("select e.NoteId,e.DocCode,e.DocDate,p.cPersonName as EmployeeName,d.cDepname as DeptName,u.cUser_Name as CreateUser " +
            " from ecn_ecnnote as e  left outer join person as p on p.cPersonCode = e.EmplCode  left outer join Department as d on d.cDepCode = e.DeptCode " +
            " inner join  UFSystem..UA_User as u on u.cUser_Id = e.CreateUser  where e.applydid = @applydid");
            // Matches the note's ApplyDId column, so it lists every note raised against one apply
            // detail line.
            _myCommmand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@applydid", System.Data.SqlDbType.Int, 4));
            return _myCommmand;
        }


        //根据分页拿第一张ecn变更单
        protected SqlCommand _newFirstNoteId(Hashtable controlParams)
        {
            // Same query as the parameterless overload; the overload only differs in reporting the
            // columns used for data permissions.
            SqlCommand _myCommmand = new SqlCommand("SELECT top 1 noteid FROM ecn_ecnnote order by doccode asc ");
            // A null Hashtable skips the reporting; otherwise KeyUser and KeyDepartment are
            // written into the caller's table, replacing any values already under those keys.
            if (controlParams != null)//传回数据权限所需参数
            {
                controlParams["KeyUser"] = "ecn_ecnnote.CreateUser";
                controlParams["KeyDepartment"] = "ecn_ecnnote.DeptCode";
            }
            return _myCommmand;
        }

        //根据分页拿前一张ecn变更单
        protected SqlCommand _newPrevNoteId(Hashtable controlParams)
        {
            // Same text-ordered previous-note query as the parameterless version, with the same
            // size-from-value @DocCode.
            SqlCommand _myCommmand = new SqlCommand("select top 1 noteid from ecn_ecnnote where doccode < @DocCode order by doccode desc");
            _myCommmand.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar));
            if (controlParams != null)//传回数据权限所需参数
            {
                controlParams["KeyUser"] = "ecn_ecnnote.CreateUser";
                controlParams["KeyDepartment"] = "ecn_ecnnote.DeptCode";
            }
            return _myCommmand;
        }

        //根据分页拿后一张ecn变更单
        protected SqlCommand _newNextNoteId(Hashtable controlParams)
        {
            // Same next-note query as the parameterless version, with the permission columns
            // reported as CreateUser and DeptCode on ecn_ecnnote.
            System.Data.SqlClient.SqlCommand _myCommmand = new SqlCommand("select top 1 noteid from ecn_ecnnote where doccode > @DocCode order by doccode asc");
            _myCommmand.Parameters.Add(new SqlParameter("@DocCode", SqlDbType.NVarChar));
            if (controlParams != null)//传回数据权限所需参数
            {
                controlParams["KeyUser"] = "ecn_ecnnote.CreateUser";
                controlParams["KeyDepartment"] = "ecn_ecnnote.DeptCode";
            }
            return _myCommmand;
        }

        //拿到最后一张ecn变更单
        protected SqlCommand _newLastNoteId(Hashtable controlParams)
        {
            // Same last-note query; the column names are qualified with ecn_ecnnote, which the
            // FROM clause uses without an alias.
            System.Data.SqlClient.SqlCommand _myCommmand = new SqlCommand("SELECT top 1 noteid FROM ecn_ecnnote order by doccode desc");
            if (controlParams != null)//传回数据权限所需参数
            {
                controlParams["KeyUser"] = "ecn_ecnnote.CreateUser";
                controlParams["KeyDepartment"] = "ecn_ecnnote.DeptCode";
            }
            return _myCommmand;
        }

        #endregion

    }
}
