/*
 * Builds the four SqlCommand objects that read, add, change and remove rows of crp_parameter, each
 * keyed by the tinyint PType. Each method returns a new, unconnected command whose parameters
 * carry SourceColumn and SourceVersion mappings, so their values can be filled from a DataRow's
 * columns rather than set one by one. The select returns Ufts along with the settings. The update
 * and delete match on the original PType and Ufts, so a row changed on the server after it was
 * read no longer matches and is left as it is. The commands share no state and can be built in any
 * order.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.CRP
{
    /// <summary>
    /// 类: SQLCCrpParameter
    /// 功能: SQL Command 生成
    /// </summary>
	public class SQLCCrpParameter:SqlCmdCollection
    {
		#region Constructors

		/// <summary>
		/// 类: SQLCCrpParameter
		/// 功能: 构建函数
		/// </summary>
        public SQLCCrpParameter()
        {
        }

		#endregion

		#region Protected Methods

        /// <summary>
		/// Summary description for _newDefaultSelectParameter.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultSelectParameter()
		{
			// No Connection or Transaction is attached here or in the other methods, so the caller
			// must assign one before the command can run.
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// Each column is aliased to its own name, so the result columns keep the table's names
			// and line up with the SourceColumn names used by the insert, update and delete
			// commands. Ufts is read here so its value can later serve as the Original version
			// that update and delete compare.
			_cmdSql = new System.Data.SqlClient.SqlCommand( "SELECT PType AS PType, OverLoadPer AS OverLoadPer, LowLoadPer AS LowLoadPer, EndDate AS EndDate,ForecastVsId AS ForecastVsId, TbId AS TbId, PastDueDays AS PastDueDays, ResType AS ResType, Ufts AS Ufts ,PlanCodeId AS PlanCodeId,DemandSource AS DemandSource FROM crp_parameter Parameter WHERE (PType = @PType)" );
			// As a non-nullable tinyint, PType accepts only 0 through 255.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "PType", System.Data.DataRowVersion.Default,null) );
			return _cmdSql;
		}
		
        /// <summary>
		/// Summary description for _newDefaultInsertParameter.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultInsertParameter()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// The column list includes EndDate, whose @EndDate parameter is filled from the
			// EndDate column of the row like the other settings. Ufts is left
			// out because the server produces it.
			_cmdSql = new System.Data.SqlClient.SqlCommand("INSERT INTO crp_parameter(PType, OverLoadPer, LowLoadPer, EndDate,ForecastVsId, TbId, PastDueDays, ResType,PlanCodeId,DemandSource) values (@PType, @OverLoadPer, @LowLoadPer, @EndDate,@ForecastVsId, @TbId, @PastDueDays, @ResType,@PlanCodeId,@DemandSource)" );
			// Every insert parameter reads the Current version, which is the only version a newly
			// added row has.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "PType", System.Data.DataRowVersion.Current,null) );
			// A Decimal with precision 6 and scale 3 holds at most three digits before the point,
			// so 12.5 is sent as 12.500, while 1000 exceeds the declared precision.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@OverLoadPer", System.Data.SqlDbType.Decimal, 6, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "OverLoadPer", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@LowLoadPer", System.Data.SqlDbType.Decimal, 6, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "LowLoadPer", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EndDate", System.Data.DataRowVersion.Current,null) );
			// Both ids are 4-byte ints with precision 10 and scale 0, and they may be null.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ForecastVsId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@TbId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "TbId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PastDueDays", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PastDueDays", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ResType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "ResType", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PlanCodeId", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "PlanCodeId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@DemandSource", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "DemandSource", System.Data.DataRowVersion.Current,null) );
			return _cmdSql;
		}

        /// <summary>
		/// Summary description for _newDefaultUpdateParameter.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultUpdateParameter()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// PType is not in the SET list, so an update never moves a row to another key. The
			// WHERE clause uses the original PType and Ufts. When another writer has changed the
			// row since it was read, its Ufts no longer matches and zero rows are affected.
			_cmdSql = new System.Data.SqlClient.SqlCommand("UPDATE crp_parameter SET OverLoadPer = @OverLoadPer, LowLoadPer = @LowLoadPer, EndDate = @EndDate,ForecastVsId = @ForecastVsId, TbId = @TbId, PastDueDays = @PastDueDays, ResType = @ResType ,PlanCodeId=@PlanCodeId ,DemandSource=@DemandSource WHERE PType = @PType and Ufts = @Ufts");
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@OverLoadPer", System.Data.SqlDbType.Decimal, 6, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "OverLoadPer", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@LowLoadPer", System.Data.SqlDbType.Decimal, 6, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "LowLoadPer", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EndDate", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ForecastVsId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@TbId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "TbId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PastDueDays", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PastDueDays", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ResType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "ResType", System.Data.DataRowVersion.Current,null) );
			// PType and Ufts take their Original versions, so the row is found by the values it
			// had when it was read, even if PType was edited locally. SqlClient binds parameters
			// by name, which is why these two can sit among the SET parameters.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "PType", System.Data.DataRowVersion.Original,null) );
			// Timestamp maps to the SQL Server rowversion, an 8-byte value that the server changes
			// on every write to the row.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PlanCodeId", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "PlanCodeId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@DemandSource", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "DemandSource", System.Data.DataRowVersion.Current,null) );
			return _cmdSql;
		}
		
        /// <summary>
		/// Summary description for _newDefaultDeleteParameter.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultDeleteParameter()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// Like the update, the delete removes the row only when both the original PType and
			// the original Ufts still match.
			_cmdSql = new System.Data.SqlClient.SqlCommand("DELETE FROM crp_parameter WHERE (PType = @PType) AND (Ufts = @Ufts)" );
			// The Original version is needed here because a row marked as deleted has no Current
			// version to read.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "PType", System.Data.DataRowVersion.Original,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original,null) );
			return _cmdSql;
		}

		#endregion
	}
}
