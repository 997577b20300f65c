/*
 * Builds parameterized SqlCommand objects for the ecn_ecngrade table and for checks against
 * ecn_ecnapply. There are commands to read, insert, update and delete grade rows, to count applies
 * that use a grade, and to step first, previous, next and last through GradeId values. Each
 * factory returns a new command with no connection; the caller attaches one and either sets
 * parameter values or lets a data adapter fill them from DataRow columns through each parameter's
 * SourceColumn and DataRowVersion. The Hashtable overloads build the same navigation SQL and also
 * write a "KeyUser" entry into the caller's table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{
    /// <summary>
    /// Every factory is protected, so only this class or a subclass can call it, and each call
    /// returns a separate command instance.
    /// </summary>
    public class SQLCEcnGrade : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
    {
        public SQLCEcnGrade()
        {
        }

        #region 公司级别(EcnGrade)
        #region _newDefault
        /// <summary>
        /// Reads every column of the row with the given GradeId, including the Ufts timestamp that
        /// the update and delete commands later compare against.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newDefaultSelectEcnGrade()
        {
            System.Data.SqlClient.SqlCommand t_Cmd = null;
            t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT GradeId AS GradeId, Code AS Code, Grade AS Grade, Description AS Description , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts   FROM ecn_ecngrade EcnGrade WHERE (GradeId = @GradeId)");
            // Int parameter with size 4, precision 10 and scale 0, not nullable, bound to the
            // GradeId column's Default row version.
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GradeId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "GradeId", System.Data.DataRowVersion.Default, null));
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newDefaultInsertEcnGrade()
        {
            System.Data.SqlClient.SqlCommand t_Cmd = null;
            // Ufts is not in the column list because a column of SQL Server type timestamp gets
            // its value from the server and cannot be inserted explicitly. The statement also
            // names @CreateDate through @UpdCount, which this method does not add itself.
            t_Cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO ecn_ecngrade(GradeId, Code, Grade, Description , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount ) values (@GradeId, @Code, @Grade, @Description , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount )");
            // Insert parameters use DataRowVersion.Current so a data adapter sends the values of
            // the new row.
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GradeId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "GradeId", System.Data.DataRowVersion.Current, null));
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Code", System.Data.DataRowVersion.Current, null));
            // TinyInt holds 0 to 255, and this parameter, like @Description, is marked nullable,
            // unlike @GradeId and @Code.
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Grade", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "Grade", System.Data.DataRowVersion.Current, null));
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Current, null));
            // Called after the method's own parameters have been added, so those stay at the front
            // of the collection.
            CommonCMDParameters.Add_ModifyLog(t_Cmd);
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newDefaultUpdateEcnGrade()
        {
            System.Data.SqlClient.SqlCommand t_Cmd = null;
            // GradeId is not in the SET list, so the key never changes. Matching on both GradeId
            // and Ufts means that if another writer changed the row after it was read, its
            // timestamp differs and zero rows are updated; a DataAdapter treats zero affected rows
            // as a concurrency conflict.
            t_Cmd = new System.Data.SqlClient.SqlCommand("UPDATE ecn_ecngrade SET Code = @Code, Grade = @Grade, Description = @Description , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount  WHERE GradeId = @GradeId AND (Ufts = @Ufts)");
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Code", System.Data.DataRowVersion.Current, null));
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Grade", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "Grade", System.Data.DataRowVersion.Current, null));
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Current, null));
            // Original row version, so the row matched is the one that was loaded even if GradeId
            // was edited in the DataRow.
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GradeId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "GradeId", System.Data.DataRowVersion.Original, null));
            // Ufts also uses Original, the timestamp read by the select, which the server compares
            // with the stored value.
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            CommonCMDParameters.Add_ModifyLog(t_Cmd);
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newDefaultDeleteEcnGrade()
        {
            System.Data.SqlClient.SqlCommand t_Cmd = null;
            // Same GradeId plus Ufts match as the update, so deleting a row that someone changed
            // after it was read affects zero rows. No audit parameters are added here.
            t_Cmd = new System.Data.SqlClient.SqlCommand("DELETE FROM ecn_ecngrade WHERE (GradeId = @GradeId) AND (Ufts = @Ufts)");
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GradeId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "GradeId", System.Data.DataRowVersion.Original, null));
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newSelectEcnGradeByCode()
        {
            SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT GradeId AS GradeId, Code AS Code, Grade AS Grade, Description AS Description , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM ecn_ecngrade EcnGrade  WHERE (Code = @Code)");
            t_Cmd.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 30));
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newGetIdByCode()
        {
            // Returns only GradeId for the matching code; ExecuteScalar yields the first row's
            // value, or null when no row has that code.
            SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT GradeId AS GradeId FROM ecn_ecngrade EcnGrade WHERE (Code = @Code)");
            t_Cmd.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 30));
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newIsGradeRefd()
        {
            // Counts ecn_ecnapply rows with Status 4 for the grade, returned in column cnt; any
            // nonzero count means such applies exist.
            SqlCommand cmd = new SqlCommand("select count(GradeId) as cnt from ecn_ecnapply  where Status = 4 and GradeId = @id");
            cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
            return cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newSelectAll()
        {
            // Ascending GradeId order matches the order used by the first, previous, next and last
            // commands below.
            SqlCommand cmd = new SqlCommand("SELECT * FROM ecn_ecngrade order by gradeid");
            return cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newCanBeEdit()
        {
            // Counts applies for the grade whose AuditStatus is not 4; a result of 0 means every
            // apply with this grade has AuditStatus 4, or there are none.
            SqlCommand cmd = new SqlCommand("select count(ApplyId) as cnt from ecn_ecnapply  where AuditStatus <> 4 and GradeId = @Id");
            cmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 4));
            return cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newFirstGradeId()
        {
            // An aggregate over an empty table still returns one row, whose value is NULL.
            SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT min(GradeId) FROM ecn_ecngrade");
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newPrevGradeId()
        {
            // Example with GradeIds 3, 7 and 12: @CurrentId 7 gives 3, while @CurrentId 3 gives
            // NULL because no smaller id exists.
            SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT max(GradeId) FROM ecn_ecngrade WHERE GradeId < @CurrentId");
            // No SourceColumn is set, so the caller must set @CurrentId's Value before executing.
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newNextGradeId()
        {
            // With GradeIds 3, 7 and 12: @CurrentId 7 gives 12, and @CurrentId 12 gives NULL
            // because no larger id exists.
            SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT min(GradeId) FROM ecn_ecngrade WHERE GradeId > @CurrentId");
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newLastGradeId()
        {
            // Like the first-id command, returns NULL when the table has no rows.
            SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT max(GradeId) FROM ecn_ecngrade");
            return t_Cmd;
        }
        #endregion
        #region _newWithControlParams
        /// <summary>
        /// Same SQL as the parameterless overload. When controlParams is not null, its "KeyUser"
        /// entry is set to ecn_ecngrade.CreateUser, replacing any value already stored under that
        /// key; a null table is skipped and nothing is written.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newFirstGradeId(System.Collections.Hashtable controlParams)
        {
            System.Data.SqlClient.SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT min(GradeId) FROM ecn_ecngrade");
            if (controlParams != null)
            controlParams["KeyUser"] = "ecn_ecngrade.CreateUser";
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newPrevGradeId(System.Collections.Hashtable controlParams)
        {
            // Previous-id query identical to the parameterless form; the caller still sets
            // @CurrentId.
            System.Data.SqlClient.SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT max(GradeId) FROM ecn_ecngrade WHERE GradeId < @CurrentId");
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));
            if (controlParams != null)
            controlParams["KeyUser"] = "ecn_ecngrade.CreateUser";
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newNextGradeId(System.Collections.Hashtable controlParams)
        {
            // Next-id query identical to the parameterless form, with the same "KeyUser" entry
            // written into controlParams.
            System.Data.SqlClient.SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT min(GradeId) FROM ecn_ecngrade WHERE GradeId > @CurrentId");
            t_Cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));
            if (controlParams != null)
            controlParams["KeyUser"] = "ecn_ecngrade.CreateUser";
            return t_Cmd;
        }
        protected System.Data.SqlClient.SqlCommand _newLastGradeId(System.Collections.Hashtable controlParams)
        {
            // Last-id query; like the others in this group, it changes controlParams only when the
            // table is passed.
            System.Data.SqlClient.SqlCommand t_Cmd = new System.Data.SqlClient.SqlCommand("SELECT max(GradeId) FROM ecn_ecngrade");
            if (controlParams != null)
            controlParams["KeyUser"] = "ecn_ecngrade.CreateUser";
            return t_Cmd;
        }
        #endregion
        #endregion
    }
}
