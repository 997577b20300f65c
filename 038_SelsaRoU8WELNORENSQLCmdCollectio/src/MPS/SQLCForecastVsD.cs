/*
 * Builds, but never runs, parameterized SqlCommand objects for reading and writing rows of the
 * mps_forecastvs table. Each protected factory returns a new command with no connection, so the
 * caller must attach one and fill parameter values before executing it. Parameters carry a source
 * column and a DataRowVersion, so a data adapter can fill them from a DataRow. Inserts and updates
 * read Current values, while the update and delete WHERE clauses read Original values. Update and
 * delete match a row on both its id and its Ufts timestamp, so a row changed since it was read is
 * left untouched.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
	#region  类： SQLCForecastVsD  
	
	/// <summary>
	/// 类指令生成器： SQLCForecastVsD
	/// </summary>

	public class SQLCForecastVsD : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
	{

		public SQLCForecastVsD()
		{
		}
		
		#region 自动生成的成员指令

		/// <summary>
		/// 创建默认 成员指令《ForecastVs》
		/// </summary>
		protected SqlCommand _newDefaultSelectForecastVs()
		{
			SqlCommand cmd = null;			
			// The id filter narrows the result to rows with that id, and ORDER BY Version only
			// sorts them when more than one matches.
			cmd = new SqlCommand("SELECT ForecastVsId AS ForecastVsId, Version AS Version, Description AS Description, MpsFlag AS MpsFlag" 
				+", DefVersionFlag AS DefVersionFlag "
				+", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts"
				+" "
				
				+" FROM mps_forecastvs ForecastVs "
				+(@" WHERE (ForecastVsId = @ForecastVsId) order by Version ASC"));
			// DataRowVersion.Default lets an adapter take whichever version the row currently
			// offers; precision 10 is the digit count of an int.
			cmd.Parameters.Add(new SqlParameter("@ForecastVsId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", DataRowVersion.Default, null));
			return cmd;
		}

		/// <summary>
		/// 创建默认 成员指令《ForecastVs》
		/// </summary>
		protected SqlCommand _newDefaultInsertForecastVs()
		{
			SqlCommand cmd = null;
			// Ufts is left out because SQL Server fills a timestamp column itself and rejects
			// explicit values for it.
			cmd = new SqlCommand("INSERT INTO mps_forecastvs(" 
				+ "ForecastVsId" + ", "				
				+ "Version" + ", "
				+ "Description" + ", "				
				+ "MpsFlag"
				+","+"DefVersionFlag"+" "
				+", " + "CreateDate" + ", "
				+ "CreateTime" + ", "
				+ "CreateUser" + ", "
				+ "ModifyDate" + ", "
				+ "ModifyTime" + ", "
				+ "ModifyUser" + ", "
				+ "UpdCount" 
				+ " )"
				+(@" values (@ForecastVsId, @Version, @Description" 
				+@",@MpsFlag"
				+@", @DefVersionFlag"+" "
				+@", @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount"
				+" )"));
			// The SQL above names twelve parameters but only five are added here; @CreateDate
			// through @UpdCount must already be in cmd.Parameters (via Add_ModifyLog) before
			// execution, or SQL Server reports an undeclared variable.
			cmd.Parameters.Add(new SqlParameter("@ForecastVsId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", DataRowVersion.Current, null));
			// Size 20 matches the Version length; with Size set, SqlParameter sends at most 20
			// characters of a longer string.
			cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Version", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MpsFlag", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "MpsFlag", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@DefVersionFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "DefVersionFlag", DataRowVersion.Current, null));
			CommonCMDParameters.Add_ModifyLog(cmd);
			return cmd;
		}

		/// <summary>
		/// 创建默认 成员指令《ForecastVs》
		/// </summary>
		protected SqlCommand _newDefaultUpdateForecastVs()
		{
			SqlCommand cmd = null;
			// ForecastVsId and Ufts are not in SET: the key stays fixed and the server regenerates
			// the timestamp on every update. If another session changed the row after it was read,
			// its Ufts differs, no row matches, and the command affects 0 rows, which the caller
			// can treat as a concurrency conflict.
			cmd = new SqlCommand(@"UPDATE mps_forecastvs SET " 
				+ "Version = @Version" + ", "
				+ "Description = @Description" + ", "
				+ "MpsFlag = @MpsFlag" + ", "
				+ "DefVersionFlag=@DefVersionFlag"+" , "
				+ "CreateDate = @CreateDate" + ", "
				+ "CreateTime = @CreateTime" + ", "
				+ "CreateUser = @CreateUser" + ", "
				+ "ModifyDate = @ModifyDate" + ", "
				+ "ModifyTime = @ModifyTime" + ", "
				+ "ModifyUser = @ModifyUser" + ", "
				+ "UpdCount = @UpdCount"
				+ " "
				+(@" WHERE ForecastVsId = @ForecastVsId AND (Ufts = @Ufts)"));
			cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Version", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@MpsFlag", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "MpsFlag", DataRowVersion.Current, null));
			cmd.Parameters.Add(new SqlParameter("@DefVersionFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "DefVersionFlag", DataRowVersion.Current, null));
			CommonCMDParameters.Add_ModifyLog(cmd);

			// Original versions make the WHERE clause match the row as it was loaded rather than
			// as edited in memory.
			cmd.Parameters.Add(new SqlParameter("@ForecastVsId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
			return cmd;
		}

		/// <summary>
		/// 创建默认 成员指令《ForecastVs》
		/// </summary>
		protected SqlCommand _newDefaultDeleteForecastVs()
		{
			SqlCommand cmd = null;			
			// Same timestamp check as the update. A null Ufts compares with = and so matches no
			// row under default ANSI_NULLS, deleting nothing.
			cmd = new SqlCommand((@"DELETE FROM mps_forecastvs WHERE (ForecastVsId = @ForecastVsId) AND (Ufts = @Ufts)"));
			cmd.Parameters.Add(new SqlParameter("@ForecastVsId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", DataRowVersion.Original, null));
			cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
			return cmd;
		}


		protected SqlCommand _newGetIdByVersion()
		{
			SqlCommand cmd = null;
			// The lookup is by Version text, so it returns no row when the version is absent and
			// several ids when versions repeat.
			cmd = new SqlCommand(
				@"select ForecastVsId from mps_forecastvs where Version = @Code");
			cmd.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Version", DataRowVersion.Current, null));
			return cmd;
		}

		protected SqlCommand _newIsIdExist()
		{
			SqlCommand cmd = null;
			// COUNT always yields exactly one row, with cnt = 0 when the id is absent, so callers
			// read the value instead of testing for rows.
			cmd = new SqlCommand(
				@"select count(ForecastVsId) as cnt from mps_forecastvs where ForecastVsId = @ForecastVsId");
			cmd.Parameters.Add(new SqlParameter("@ForecastVsId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", DataRowVersion.Current, null));
			return cmd;
		}

		/// <summary>
		/// 创建默认 成员指令《ForecastVs》
		/// </summary>
		protected SqlCommand _newRetrieveAll()
		{
			// No WHERE clause and no parameters, so the whole table is returned. Version is
			// NVarChar, so it sorts as text: "V10" comes before "V9".
			SqlCommand cmd = new SqlCommand(
								"SELECT ForecastVsId AS ForecastVsId, Version AS Version, Description AS Description, MpsFlag AS MpsFlag"
								+ ", DefVersionFlag AS DefVersionFlag "
								+ ", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts"
								+ " FROM mps_forecastvs ForecastVs "
								+ " ORDER BY version");
			return cmd;
		}
		#endregion

		#region 自动生成的扩展获得指令代码

		protected SqlCommand _newGetDefaultForecastVsIdByMpsFlag()
		{
			SqlCommand cmd = null;
			// DefVersionFlag is fixed to 1 in the SQL, and only MpsFlag varies. A null @MpsFlag
			// matches nothing with =. If several rows are flagged default for one MpsFlag, every
			// one of their ids is returned.
			cmd = new SqlCommand(
				@"SELECT ForecastVsId FROM mps_forecastvs WHERE DefVersionFlag =1 And MpsFlag =@MpsFlag");
			cmd.Parameters.Add(new SqlParameter("@MpsFlag", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "MpsFlag", DataRowVersion.Current, null));
			return cmd;
		}

		protected SqlCommand _newGetVersionById()
		{
			SqlCommand cmd = null;
			// This is the reverse of _newGetIdByVersion. It returns the Version text for one id,
			// or no row when the id is absent.
			cmd = new SqlCommand(
				@"select Version from mps_forecastvs where ForecastVsId = @ForecastVsId");
			cmd.Parameters.Add(new SqlParameter("@ForecastVsId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ForecastVsId", DataRowVersion.Current, null));
			return cmd;
		}

		#endregion
	}
	#endregion
}
