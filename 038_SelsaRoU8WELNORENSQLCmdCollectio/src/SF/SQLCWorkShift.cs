/*
 * Builds the SqlCommand objects for the sfc_workshift table: single-row select, insert, update,
 * delete, first/previous/next/last navigation over WorkShiftId, an existence count, a lookup by
 * Code and a full select. Each method returns a new command with no connection, so the caller must
 * attach one and set any parameter values. The select, insert, update and delete parameters name
 * their source columns and row versions, so a data adapter can fill them from DataRow values.
 * Update and delete also match the original Ufts timestamp, so a row changed since it was read is
 * left alone.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
    using System.Data;
    using System.Data.SqlClient;
    using SelsaRo.U8.WELNOREN.DAC;

  public class SQLCWorkShift : SqlCmdCollection
  {
    public SQLCWorkShift()
    {
    }

    protected SqlCommand _newDefaultSelectWorkShift()
    {
      SqlCommand sqlCMD = null;
      sqlCMD = new SqlCommand("SELECT WorkShiftId AS WorkShiftId, Code AS Code, Description AS Description, Ufts AS Ufts FROM sfc_workshift WorkShift " + 
        " WHERE (WorkShiftId = @WorkShiftId) " + 
        " order by WorkShiftId");
      sqlCMD.Parameters.Add(new SqlParameter("@WorkShiftId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "WorkShiftId", DataRowVersion.Default, null));

      return sqlCMD;
    }

    protected SqlCommand _newDefaultInsertWorkShift()
    {
      SqlCommand sqlCMD = null;
      sqlCMD = new SqlCommand("INSERT INTO sfc_workshift(WorkShiftId, Code, Description) values (@WorkShiftId, @Code, @Description)");
      // Ufts is not inserted because SQL Server generates timestamp values itself and rejects
      // explicit ones.
      sqlCMD.Parameters.Add(new SqlParameter("@WorkShiftId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "WorkShiftId", DataRowVersion.Current, null));
      // The sizes 6 and 60 set the NVarChar lengths sent for Code and Description.
      sqlCMD.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 6, ParameterDirection.Input, true, 0, 0, "Code", DataRowVersion.Current, null));
      sqlCMD.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, 0, 0, "Description", DataRowVersion.Current, null));

      return sqlCMD;
    }

    protected SqlCommand _newDefaultUpdateWorkShift()
    {
      SqlCommand sqlCMD = null;
      sqlCMD = new SqlCommand("UPDATE sfc_workshift " + 
        "SET Code = @Code, Description = @Description " + 
        "WHERE WorkShiftId = @WorkShiftId " +
        "AND Ufts = @Ufts");
      sqlCMD.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 6, ParameterDirection.Input, true, 0, 0, "Code", DataRowVersion.Current, null));
      sqlCMD.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, 0, 0, "Description", DataRowVersion.Current, null));
      // The key is bound to the Original row version, so the WHERE clause finds the row as it was
      // loaded.
      sqlCMD.Parameters.Add(new SqlParameter("@WorkShiftId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "WorkShiftId", DataRowVersion.Original, null));
      // If another writer changed the row, its timestamp no longer matches and zero rows are
      // updated; a data adapter treats that as a concurrency violation.
      sqlCMD.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));
      
      return sqlCMD;
    }

    protected SqlCommand _newDefaultDeleteWorkShift()
    {
      SqlCommand sqlCMD = null;
      sqlCMD = new SqlCommand("DELETE FROM sfc_workshift" +
        " WHERE (WorkShiftId = @WorkShiftId)" + 
        " AND (Ufts = @Ufts)");
      sqlCMD.Parameters.Add(new SqlParameter("@WorkShiftId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "WorkShiftId", DataRowVersion.Original, null));
      sqlCMD.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));

      return sqlCMD;
    }

    protected SqlCommand _newFirstId()
    {
      // MIN over an empty table yields NULL, so ExecuteScalar returns DBNull rather than a number.
      SqlCommand sqlCMD = new SqlCommand("SELECT min(WorkShiftId) FROM sfc_workshift");

      return sqlCMD;
    }

    protected SqlCommand _newPrevId()
    {
      // Returns the largest id below the current one; with ids 3, 5, 9 and @CurrentId 5 the result
      // is 3, and with @CurrentId 3 it is NULL.
      SqlCommand sqlCMD = new SqlCommand("SELECT max(WorkShiftId) FROM sfc_workshift WHERE WorkShiftId < @CurrentId");
      sqlCMD.Parameters.Add(new SqlParameter("@CurrentId", SqlDbType.Int, 10));

      return sqlCMD;
    }

    protected SqlCommand _newNextId()
    {
      // Returns the smallest id above the current one; with ids 3, 5, 9 and @CurrentId 5 the
      // result is 9, and with @CurrentId 9 it is NULL.
      SqlCommand sqlCMD = new SqlCommand("SELECT min(WorkShiftId) FROM sfc_workshift WHERE WorkShiftId > @CurrentId");
      sqlCMD.Parameters.Add(new SqlParameter("@CurrentId", SqlDbType.Int, 10));

      return sqlCMD;
    }

    protected SqlCommand _newLastId()
    {
      SqlCommand sqlCMD = new SqlCommand("SELECT max(WorkShiftId) FROM sfc_workshift ");

      return sqlCMD;
    }

    protected SqlCommand _newIsIdExist()
    {
      SqlCommand sqlCMD = null;

      // A count of 0 means no row has this id.
      sqlCMD = new SqlCommand("select count(workShiftId) as cnt from sfc_workshift where WorkShiftId = @workShiftId");
      sqlCMD.Parameters.Add(new SqlParameter("@workShiftId", SqlDbType.Int, 10));
      return sqlCMD;
    }

    protected SqlCommand _newGetIdByCode()
    {
        SqlCommand sqlCMD = null;

        // Returns no rows when no shift has the given code.
        sqlCMD = new SqlCommand("select WorkShiftId from sfc_workshift where Code = @Code");
        sqlCMD.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 20));
        return sqlCMD;
    }


    protected SqlCommand _newSelectAll()
    {
      // Unlike the default select, this has no WHERE clause and returns every shift, ordered by
      // id.
      SqlCommand sqlCmd = new SqlCommand("SELECT WorkShiftId AS WorkShiftId, Code AS Code, Description AS Description, Ufts AS Ufts " +
      "FROM sfc_workshift WorkShift order by WorkShiftId");
      return sqlCmd;
    }
  }
}
