/*
 * Builds the parameterised SqlCommand objects used to read and write the mom_motype
 * production-type table. Each protected factory method returns a new command that carries only SQL
 * text and parameter definitions, with no connection or values set. Insert, update and delete bind
 * parameters to DataRow columns and row versions, so a DataAdapter can fill them from each changed
 * row. Update and delete match on the Ufts timestamp so that a row changed by someone else is not
 * overwritten.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MO
{
    /// <summary>
    /// 生产类型档案查询，保存，修改，删除操作的命令集合类。
    /// </summary>
    [Serializable]
    public class SQLCMoType : SqlCmdCollection
    {
        public SQLCMoType() { }

        #region Command实现

        #region Type 的实现

        protected SqlCommand _newDefaultSelectMoType()
        {
            SqlCommand cmd = new SqlCommand("select MoTypeId,MotypeCode,Description,Ufts from mom_motype where MoTypeId = @MoTypeId");
            cmd.Parameters.Add(new SqlParameter("@MoTypeId", System.Data.SqlDbType.Int, 10));
            return cmd;

        }

        protected SqlCommand _newDefaultInsertMoType()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("INSERT INTO mom_motype(MoTypeId,MotypeCode, Description) values (@MoTypeId,@MotypeCode, @Description) ");
            // The sourceColumn and DataRowVersion arguments let a DataAdapter copy each
            // parameter's value from the row being inserted, so no values are set here.
            cmd.Parameters.Add(new SqlParameter("@MoTypeId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoTypeId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@MotypeCode", System.Data.SqlDbType.NChar, 2, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "MotypeCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Current, null));
            return cmd;

        }

        protected SqlCommand _newDefaultUpdateMoType()
        {
            SqlCommand cmd = null;
            // The WHERE clause also compares Ufts, so if the row changed after it was read, zero
            // rows are updated and a DataAdapter reports a concurrency error; the trailing SELECT
            // returns the saved row with its new Ufts so the DataRow can be refreshed.
            cmd = new SqlCommand("UPDATE mom_motype SET MotypeCode = @MotypeCode, Description = @Description WHERE (MoTypeId = @MoTypeId) AND (Ufts = @Ufts); SELECT MoTypeId,MotypeCode,Description,Ufts FROM mom_motype WHERE (MoTypeId = @MoTypeId1)");
            cmd.Parameters.Add(new SqlParameter("@MotypeCode", System.Data.SqlDbType.NChar, 2, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "MotypeCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Current, null));
            // The original id locates the row to change, while the later @MoTypeId1 uses the
            // default row version to re-read it.
            cmd.Parameters.Add(new SqlParameter("@MoTypeId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoTypeId", System.Data.DataRowVersion.Original, null));
            // Taking the original version sends the timestamp that was read, not one altered in
            // memory.
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@MoTypeId1", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoTypeId", System.Data.DataRowVersion.Default, null));
            return cmd;

        }

        protected SqlCommand _newDefaultDeleteMoType()
        {
            SqlCommand cmd = null;
            // As with the update, a matching Ufts is required, so a row changed or already removed
            // after it was read yields zero affected rows.
            cmd = new SqlCommand("DELETE FROM mom_motype WHERE (MoTypeId = @MoTypeId) AND (Ufts = @Ufts)");
            cmd.Parameters.Add(new SqlParameter("@MoTypeId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoTypeId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            return cmd;

        }

        protected SqlCommand _newGetMoTypeDsByCode()
        {
            SqlCommand cmd = new SqlCommand("select MoTypeId,MotypeCode,Description,Ufts from mom_motype where MotypeCode = @MotypeCode");
            // Returns the full row for a type code, the same columns as the select by id.
            cmd.Parameters.Add(new SqlParameter("@MoTypeCode", System.Data.SqlDbType.NVarChar, 2, System.Data.ParameterDirection.Input, false, 0, 0, "MoTypeCode", System.Data.DataRowVersion.Default, null));
            return cmd;
        }

        protected SqlCommand _newGetIdByCode()
        {
            SqlCommand cmd = new SqlCommand("select MoTypeId from mom_motype where MotypeCode = @MotypeCode");
            // Returns only the id for a code, with no row when the code does not exist.
            cmd.Parameters.Add(new SqlParameter("@MoTypeCode", System.Data.SqlDbType.NVarChar, 2, System.Data.ParameterDirection.Input, false, 0, 0, "MoTypeCode", System.Data.DataRowVersion.Default, null));
            return cmd;
        }

        protected SqlCommand _newSelectAll()
        {
            // Takes no parameters and orders the rows by id.
            return new SqlCommand("select MoTypeId,MotypeCode,Description,Ufts from mom_motype order by MoTypeId");
        }

        #endregion

        #endregion
    }
}
