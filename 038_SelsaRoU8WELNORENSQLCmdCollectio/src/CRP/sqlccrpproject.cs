/*
 * Builds the select, insert, update and delete commands for crp_PlanProject rows keyed by PType,
 * plus two lookups between plan code ids and project ids in Mps_PlanProject. The select renames
 * the stored CreateDate and CreateUser columns to ModifyDate and ModifyUser, and adds computed
 * CreateUser, CreateDate and UpdCount columns. Insert and update write the row's ModifyDate and
 * ModifyUser back into CreateDate and CreateUser, so the stored pair round-trips while the
 * computed columns are never written. Unlike crp_parameter, no timestamp column is compared, so an
 * update simply overwrites the row with that PType. Each method returns a new, unconnected
 * command.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.CRP
{
    /// <summary>
    /// 类: SQLCCrpProject
    /// 功能: SQL Command 生成
    /// </summary>
	public class SQLCCrpProject:SqlCmdCollection
    {
		#region Constructors

		/// <summary>
		/// 类: SQLCCrpProject
		/// 功能: 构建函数
		/// </summary>
        public SQLCCrpProject()
        {
        }
		#endregion

		#region Protected Methods

        /// <summary>
		/// Summary description for _newDefaultSelectProject.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultSelectProject()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// For example, a stored row with CreateUser 'u1' comes back with ModifyUser 'u1', an
			// empty CreateUser, a CreateDate equal to the server's current time, and an UpdCount
			// of 1. Those last three values exist only in the result set.
			_cmdSql = new System.Data.SqlClient.SqlCommand( "SELECT PType AS PType, EndDate AS EndDate, ForecastVsId AS ForecastVsId, TbId AS TbId,MpsProjectId AS MpsProjectId,MrpProjectId AS MrpProjectId,DemandSource AS DemandSource,ResType AS ResType,CreateDate AS ModifyDate,CreateUser AS ModifyUser, '' AS CreateUser , GETDATE( ) AS CreateDate,1 AS UpdCount FROM crp_PlanProject PlanProject WHERE (PType = @PType)" );
			// Only the key is filtered on, so the select returns the rows stored under one PType,
			// or none.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "PType", System.Data.DataRowVersion.Default,null) );
			return _cmdSql;
		}
		
        /// <summary>
		/// Summary description for _newDefaultInsertProject.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultInsertProject()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// The column list and value list pair by position, so @ModifyDate lands in CreateDate
			// and @ModifyUser lands in CreateUser.
			_cmdSql = new System.Data.SqlClient.SqlCommand("INSERT INTO crp_PlanProject(PType, EndDate,ForecastVsId, TbId, MpsProjectId, MrpProjectId,DemandSource,ResType,CreateDate,CreateUser)  values (@PType, @EndDate, @ForecastVsId, @TbId, @MpsProjectId, @MrpProjectId, @DemandSource, @ResType, @ModifyDate, @ModifyUser)" );
			// Current is the only version an added row has, so every insert parameter reads it.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "PType", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EndDate", System.Data.DataRowVersion.Current,null) );
			// Parameters are bound by name, so @TbId can come before @ForecastVsId here even
			// though the SQL lists them the other way round.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@TbId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "TbId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ForecastVsId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@MpsProjectId", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "MpsProjectId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@MrpProjectId", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "MrpProjectId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@DemandSource", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "DemandSource", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ResType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "ResType", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "ModifyDate", System.Data.DataRowVersion.Current,null) );
			// For NVarChar, Size counts characters and longer values are truncated, so a
			// 25-character user name would be stored as its first 20 characters.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "ModifyUser", System.Data.DataRowVersion.Current,null) );
			return _cmdSql;
		}

        /// <summary>
		/// Summary description for _newDefaultUpdateProject.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultUpdateProject()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// With no concurrency column in the WHERE clause, the last writer's values replace
			// whatever the row currently holds.
			_cmdSql = new System.Data.SqlClient.SqlCommand("UPDATE crp_PlanProject SET EndDate = @EndDate, ForecastVsId = @ForecastVsId, TbId = @TbId, MpsProjectId = @MpsProjectId, MrpProjectId = @MrpProjectId, DemandSource = @DemandSource, ResType = @ResType,CreateDate = @ModifyDate, CreateUser = @ModifyUser WHERE PType = @PType");
			// PType reads the Current version, so if a row's PType was edited before saving, the
			// update looks for the new key rather than the one the row was read with.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "PType", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EndDate", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@TbId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "TbId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ForecastVsId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@MpsProjectId", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "MpsProjectId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@MrpProjectId", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "MrpProjectId", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@DemandSource", System.Data.SqlDbType.Int, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "DemandSource", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ResType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "ResType", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "ModifyDate", System.Data.DataRowVersion.Current,null) );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "ModifyUser", System.Data.DataRowVersion.Current,null) );
			return _cmdSql;
		}

        /// <summary>
		/// Summary description for _newDefaultDeleteProject.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultDeleteProject()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// The delete is keyed on PType alone, so every row stored under that PType is removed.
			_cmdSql = new System.Data.SqlClient.SqlCommand("DELETE FROM crp_PlanProject WHERE (PType = @PType) " );
			// The Original version is used because a row marked as deleted has no Current version
			// to read.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "PType", System.Data.DataRowVersion.Original,null) );
			return _cmdSql;
		}

		/// <summary>
		/// Summary description for _newGetProjectIdByPlanCodeId.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGetProjectIdByPlanCodeId()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// The join to Mps_PlanCode keeps only projects whose plan code exists in that table.
			// Every matching project is returned, so zero, one or several rows can come back.
			_cmdSql = new System.Data.SqlClient.SqlCommand("SELECT p.ProjectId FROM Mps_PlanProject p,Mps_PlanCode c Where p.PlanCodeId=c.PlanCodeId AND c.PlanCodeId=@PlanCodeId" );
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@PlanCodeId", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "PlanCodeId", System.Data.DataRowVersion.Current,null) );
			return _cmdSql;
		}

		/// <summary>
		/// Summary description for _newGetPlanCodeIdByProjectId.
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGetPlanCodeIdByProjectId()
		{
			System.Data.SqlClient.SqlCommand _cmdSql = null;
			// TOP 1 without ORDER BY returns at most one row. When several rows share the
			// ProjectId, which one is returned is not defined, and when none match the result is
			// empty.
			_cmdSql = new System.Data.SqlClient.SqlCommand("SELECT Top 1 PlanCodeId FROM Mps_PlanProject WHERE ProjectId=@ProjectId" );
			// ProjectId is a non-nullable 4-byte int.
			_cmdSql.Parameters.Add( new System.Data.SqlClient.SqlParameter("@ProjectId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "ProjectId", System.Data.DataRowVersion.Current,null) );
			return _cmdSql;
		}

		#endregion
	}
}
