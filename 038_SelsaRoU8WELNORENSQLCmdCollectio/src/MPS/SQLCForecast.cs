/*
 * Builds, on each call, a new parameterized SqlCommand for the forecast header table
 * (mps_forecast), its period rows (mps_forecastdetail) and the dated rows under them
 * (mps_forecastdata). It also builds code lookups, record navigation, a session temp table and
 * stored procedure calls. No command is run here and no state is kept: the caller supplies a
 * connection and parameter values, or lets a data adapter fill parameters from a DataRow through
 * each SourceColumn and SourceVersion. Most update and delete statements bind keys and Ufts from
 * the Original row version, so a row whose Ufts has changed since it was read is not touched.
 * Where the SQL names parameters not added in a method, the CommonCMDParameters helpers are called
 * there.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
	/// <summary>
	/// 此类由代码生成器自动生成。请不要修改任何代码
	///SQLCForecast 的摘要说明。
	/// </summary>
	public partial class SQLCForecast:SqlCmdCollection
	{
		public SQLCForecast()
		{
		}

		#region _newDefaultSelectForecast : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLGetForecast
		/// </summary>
		protected SqlCommand _newDefaultSelectForecast()
		{
			SqlCommand result = null;
			// Reads one header row by key. Each AS alias repeats its own column name, so the
			// result columns keep the table's names. Ufts is returned so that a later update or
			// delete can send it back as the concurrency value.
			result=new SqlCommand("SELECT ForecastId AS ForecastId," +
                " FoCode AS FoCode,"+
                " DocDate AS DocDate,"+
                " MpsFlag AS MpsFlag,"+
                " FVersionId AS FVersionId ,"+
                " CreateDate AS CreateDate,"+
                " CreateTime AS CreateTime,"+
                " CreateUser AS CreateUser,"+
                " ModifyDate AS ModifyDate,"+
                " ModifyTime AS ModifyTime,"+
                " ModifyUser AS ModifyUser,"+
                " UpdCount AS UpdCount,"+
                " Ufts AS Ufts "+                

		", Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16"+
 " ,VTid AS VTid, ReasonCode AS ReasonCode"+
 " FROM mps_forecast Forecast WHERE (ForecastId = @ForecastId)"	);

			// The constructor arguments, in order, are: name, type Int, size 4, input, not
			// nullable, precision 10, scale 0, source column ForecastId, DataRowVersion.Default,
			// and no value. The caller must set Value before executing.
			result.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastId", DataRowVersion.Default, null));
			return result;
		}
		#endregion _newDefaultSelectForecast 根据查询条件构建SqlCommand对象

		#region _newDefaultInsertForecast : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLInsertForecast
		/// </summary>
		protected SqlCommand _newDefaultInsertForecast()
		{
			SqlCommand result = null;
			// ForecastId is written explicitly, so the caller supplies the key. Ufts is not in the
			// column list, so the insert gives it no value.
			result=new SqlCommand("INSERT INTO mps_forecast(ForecastId,"+
                " FoCode,"+
			    " DocDate,"+
                " MpsFlag,"+
                " FVersionId ,"+
                " CreateDate,"+
                " CreateTime,"+
                " CreateUser,"+
                " ModifyDate,"+
                " ModifyTime,"+
                " ModifyUser,"+
                " UpdCount ");
			// The column list and the values list are built over three appends. Each column must
			// keep the same position as its @ parameter: 12 base columns, Define1 to Define16,
			// then VTid and ReasonCode, 30 in all.
			result.CommandText += ", Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 , VTid,ReasonCode) values (@ForecastId,"+
                " @FoCode,"+
                " @DocDate,"+
                " @MpsFlag,"+
                " @FVersionId ,"+
                " @CreateDate,"+
                " @CreateTime,"+
                " @CreateUser,"+
                " @ModifyDate,"+
                " @ModifyTime,"+
                " @ModifyUser,"+
                " @UpdCount" ;
            // Closes the values list. A missing comma or parenthesis across the joined pieces only
            // shows up when SQL Server parses the finished text.
            result.CommandText += " , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 , @VTid,@ReasonCode)";
			// Current version means that, in a data adapter insert, the row's present values are
			// sent. Among the parameters added in this method, only ForecastId and FoCode are
			// declared non-nullable.
			result.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@FoCode", SqlDbType.NVarChar,30, ParameterDirection.Input, false, 0, 0, "FoCode", DataRowVersion.Current, null));
			// DateTime is declared with precision 23 and scale 3, which is the SQL datetime shape
			// with milliseconds to three places. It is nullable, so a missing DocDate can be sent
			// as DBNull.
			result.Parameters.Add(new SqlParameter("@DocDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "DocDate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@MpsFlag", SqlDbType.TinyInt,1, ParameterDirection.Input, true, 3, 0, "MpsFlag", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@FVersionId", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "FVersionId", DataRowVersion.Current, null));
			// The SQL uses @CreateDate through @UpdCount and @Define1 to @Define16, none of which
			// are added by name in this method. These two helper calls are the only other
			// additions to the collection, so the statement depends on them for those names.
			CommonCMDParameters.Add_ModifyLog(result);
			CommonCMDParameters.Add_Define_Head(result);
			result.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "VTid", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar,10, ParameterDirection.Input, true, 0, 0, "ReasonCode", DataRowVersion.Current, null));
			return result;
		}
		#endregion _newDefaultInsertForecast 根据查询条件构建SqlCommand对象

		#region _newDefaultUpdateForecast : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLUpdateForecast
		/// </summary>
		protected SqlCommand _newDefaultUpdateForecast()
		{
			SqlCommand result = null;
			// Rewrites every header column except ForecastId and Ufts. The row is matched on its
			// original key and on the Ufts value read with it, so a header changed since it was
			// read matches nothing and zero rows are affected.
			result=new SqlCommand("UPDATE mps_forecast SET "+
                "FoCode = @FoCode,"+
                " DocDate = @DocDate,"+
                " MpsFlag = @MpsFlag,"+
                " FVersionId = @FVersionId ,"+
                " CreateDate = @CreateDate,"+
				    " CreateTime = @CreateTime,"+
                " CreateUser = @CreateUser,"+
                " ModifyDate = @ModifyDate,"+
                " ModifyTime = @ModifyTime,"+
                " ModifyUser = @ModifyUser,"+
                " UpdCount = @UpdCount ");
			// This text starts with a comma because the first part ends at UpdCount. The WHERE
			// clause with the key and Ufts check sits at the end of this append.
			result.CommandText += "," +
                " Define1 = @Define1,"+
                " Define2 = @Define2,"+
                " Define3 = @Define3,"+
                " Define4 = @Define4,"+
                " Define5 = @Define5,"+
                " Define6 = @Define6,"+
                " Define7 = @Define7,"+
                " Define8 = @Define8,"+
                " Define9 = @Define9,"+
                " Define10 = @Define10,"+
                " Define11 = @Define11,"+
                " Define12 = @Define12,"+
                " Define13 = @Define13,"+
                " Define14 = @Define14,"+
                " Define15 = @Define15,"+
                " Define16 = @Define16"+
						" , VTid = @VTid ,ReasonCode=@ReasonCode WHERE ForecastId = @ForecastId and Ufts=@Ufts";
			// FoCode is the only non-nullable SET value added here. The other header fields accept
			// DBNull.
			result.Parameters.Add(new SqlParameter("@FoCode", SqlDbType.NVarChar,30, ParameterDirection.Input, false, 0, 0, "FoCode", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@DocDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "DocDate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@MpsFlag", SqlDbType.TinyInt,1, ParameterDirection.Input, true, 3, 0, "MpsFlag", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@FVersionId", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "FVersionId", DataRowVersion.Current, null));
			// These are the same helpers the insert uses. The SET list relies on them for the
			// audit parameters and for @Define1 to @Define16.
			CommonCMDParameters.Add_ModifyLog(result);
			CommonCMDParameters.Add_Define_Head(result);
			result.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "VTid", DataRowVersion.Current, null));
			// With the Original version, a data adapter takes the key and Ufts from the values the
			// row held when loaded. Example: a row loaded with key 7 and edited to 9 still updates
			// WHERE ForecastId = 7, and 9 is never written because ForecastId is not in the SET
			// list.
			result.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastId", DataRowVersion.Original, null));
			result.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));
// This is added after @Ufts. SqlClient binds parameters by name, so their position in the
// collection has no effect on the statement.
result.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar,10, ParameterDirection.Input, true, 0, 0, "ReasonCode", DataRowVersion.Current, null));
			return result;
		}
		#endregion _newDefaultUpdateForecast 根据查询条件构建SqlCommand对象

		#region _newDefaultDeleteForecast : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLDeleteForecast
		/// </summary>
		protected SqlCommand _newDefaultDeleteForecast()
		{
			SqlCommand result = null;
			// Deletes the header only while both the original key and Ufts still match. This
			// statement does not touch period or data rows under the header.
			result=new SqlCommand("DELETE FROM mps_forecast WHERE (ForecastId = @ForecastId) AND (Ufts = @Ufts)"	);
			result.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastId", DataRowVersion.Original, null));
			result.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));
			return result;
		}
		#endregion _newDefaultDeleteForecast 根据查询条件构建SqlCommand对象

		#region _newDefaultInsertForecastData : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLInsertForecastData
		/// </summary>
		protected SqlCommand _newDefaultInsertForecastData()
		{
			SqlCommand result = null;
            // One batch with two statements. First it inserts the data row. Then it overwrites
            // that row's Define22 to Define37 with the values from the mps_forecastdetail row that
            // has the same ForecastDId. Example: inserting FDId 50 under ForecastDId 20 with
            // @Define22 = 'A' ends with detail 20's Define22 value. If there is no detail row 20,
            // the join matches nothing and 'A' stays.
            result = new SqlCommand("INSERT INTO mps_forecastdata(FDId,ForecastId,"+
                " ForecastDId,"+
                " SortSeq,"+
                " DemDate,"+
                " FQty ,"+
                " Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 ,SupplyDate, PartId,ActiveFlag)" +
                " values (@FDId, @ForecastId,"+
                " @ForecastDId,"+
                " @SortSeq,"+
                " @DemDate,"+
                " @FQty ," +
                " @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 , @SupplyDate, @PartId,@ActiveFlag);"+
                "update mps_forecastdata set Define22 = b.Define22 , Define23 = b.Define23,Define24 = b.Define24,Define25 = b.Define25,Define26 = b.Define26 "+
                ", Define27 = b.Define27,Define28 = b.Define28,Define29 = b.Define29,Define30 = b.Define30 "+
                ", Define31 = b.Define31,Define32 = b.Define32,Define33 = b.Define33,Define34 = b.Define34 "+
                ", Define35 = b.Define35,Define36 = b.Define36,Define37 = b.Define37 "+
                " from mps_forecastdata a, mps_forecastdetail b where a.FDId = @FDId and a.ForecastDId = b.ForecastDId"
                );

			// FDId is supplied by the caller. The second statement in the batch reuses @FDId to
			// find the row just inserted, so both statements refer to the same value.
			result.Parameters.Add(new SqlParameter("@FDId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "FDId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ForecastDId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastDId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "SortSeq", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@DemDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "DemDate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@FQty", SqlDbType.Decimal,13, ParameterDirection.Input, true, 28, 6, "FQty", DataRowVersion.Current, null));
			// Add_Define_Detail is called here because the SQL needs @Define22 to @Define37, and
			// none of those are added by name in this method.
			CommonCMDParameters.Add_Define_Detail(result);
			result.Parameters.Add(new SqlParameter("@SupplyDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "SupplyDate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "PartId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ActiveFlag", SqlDbType.Bit,1, ParameterDirection.Input, true, 3, 0, "ActiveFlag", DataRowVersion.Current, null));
			return result;
		}
		#endregion _newDefaultInsertForecastData 根据查询条件构建SqlCommand对象

		#region _newDefaultUpdateForecastData : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLUpdateForecastData
		/// </summary>
		protected SqlCommand _newDefaultUpdateForecastData()
		{
			SqlCommand result = null;
			// Matches on FDId alone, with no Ufts check, so the update applies without any test
			// that the row is unchanged. It rewrites every column except FDId.
			result=new SqlCommand("UPDATE mps_forecastdata SET "+
                "ForecastId = @ForecastId," +
				    " ForecastDId = @ForecastDId," +
                "SortSeq = @SortSeq," +
                " DemDate = @DemDate," +
                " FQty = @FQty ");
			result.CommandText += ", " +
                "Define22 = @Define22, " +
                "Define23 = @Define23, " +
                "Define24 = @Define24, " +
                "Define25 = @Define25, " +
                "Define26 = @Define26, " +
                "Define27 = @Define27, " +
                "Define28 = @Define28, " +
                "Define29 = @Define29, " +
                "Define30 = @Define30, " +
                "Define31 = @Define31, " +
                "Define32 = @Define32, " +
                "Define33 = @Define33, " +
                "Define34 = @Define34, " +
                "Define35 = @Define35, " +
                "Define36 = @Define36, " +
                "Define37 = @Define37" +
						" ,SupplyDate = @SupplyDate, PartId = @PartId, ActiveFlag=@ActiveFlag WHERE FDId = @FDId";
			// ForecastId and ForecastDId are taken from the Current version. Editing them in the
			// row therefore moves the data row under another header or period when the update
			// runs.
			result.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ForecastDId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastDId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "SortSeq", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@DemDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "DemDate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@FQty", SqlDbType.Decimal,13, ParameterDirection.Input, true, 28, 6, "FQty", DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(result);
			result.Parameters.Add(new SqlParameter("@SupplyDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "SupplyDate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "PartId", DataRowVersion.Current, null));
			// The key comes from the Original version, so a row whose FDId was edited in memory
			// still updates the stored record.
			result.Parameters.Add(new SqlParameter("@FDId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "FDId", DataRowVersion.Original, null));
			result.Parameters.Add(new SqlParameter("@FDId1", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "FDId", DataRowVersion.Default, null));
			result.Parameters.Add(new SqlParameter("@ActiveFlag", SqlDbType.Bit,1, ParameterDirection.Input, true, 3, 0, "ActiveFlag", DataRowVersion.Current, null));
			return result;
		}
		#endregion _newDefaultUpdateForecastData 根据查询条件构建SqlCommand对象

		#region _newDefaultDeleteForecastData : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLDeleteForecastData
		/// </summary>
		protected SqlCommand _newDefaultDeleteForecastData()
		{
			SqlCommand result = null;
            // Two statements in one batch with no separator, which T-SQL accepts. The first
            // deletes the row. The second writes a log row to mps_lstdeldata with BusType 3 and
            // the FDId. The log insert has no condition, so it runs even when the delete found no
            // row.
            result = new SqlCommand(" DELETE FROM mps_forecastdata WHERE (FDId = @FDId) " +
                "Insert Into mps_lstdeldata (BusType,DocDId) Values (3,@FDId)");
			result.Parameters.Add(new SqlParameter("@FDId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "FDId", DataRowVersion.Original, null));
			return result;
		}
		#endregion _newDefaultDeleteForecastData 根据查询条件构建SqlCommand对象

		#region _newDefaultSelectForecastDetail : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLSelectForecastDetail
		/// </summary>
		protected SqlCommand _newDefaultSelectForecastDetail()
		{
			SqlCommand result = null;
			// Reads one period row by its key. It selects the same columns, in the same order, as
			// the by-header select further down, so both give the same row shape.
			result=new SqlCommand("SELECT ForecastDId,"+
                    " ForecastId,"+
                    " StartDate,"+
                    " EndDate,"+
                    " FQty,"+
                    " AuxFQty,"+
                    " AvgType,"+
                " Ufts "
                 +
		         ", Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37"+
                 " , PartId, AuxUnitCode, ChangeRate,Remark,AvgRounded,TBId,ActiveFlag"+
                " FROM mps_forecastdetail ForecastDetail WHERE (ForecastDId = @ForecastDId)");
			// Default version with no value, so the caller sets Value before executing.
			result.Parameters.Add(new SqlParameter("@ForecastDId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastDId", DataRowVersion.Default, null));
			
			return result;
		}
		#endregion _newDefaultSelectForecastDetail 根据查询条件构建SqlCommand对象

		#region _newDefaultInsertForecastDetail : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLInsertForecastDetail
		/// </summary>
		protected SqlCommand _newDefaultInsertForecastDetail()
		{
			SqlCommand result = null;
			// Inserts a period row with a ForecastDId supplied by the caller; Ufts is not in the
			// list. Both lists are split across appends and must stay aligned: 7 base columns,
			// Define22 to Define37, then 7 trailing columns, 30 in all.
			result=new SqlCommand("INSERT INTO mps_forecastdetail(ForecastDId,"+
                    " ForecastId,"+
                    " StartDate,"+
                    " EndDate,"+
                    " FQty,"+
                    " AuxFQty,"+
			    " AvgType"
                );
			result.CommandText +=
                " , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 "+
                ", PartId, AuxUnitCode, ChangeRate,Remark,AvgRounded,TBId,ActiveFlag "+
                    ") values (@ForecastDId,"+
                    " @ForecastId,"+
                    " @StartDate,"+
                    " @EndDate,"+
                    " @FQty,"+
                    " @AuxFQty,"+
				    " @AvgType"
				    ;
			result.CommandText += 
                    " , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 "+
				    ", @PartId, @AuxUnitCode,@ChangeRate,@Remark,@AvgRounded,@TBId,@ActiveFlag )";
			result.Parameters.Add(new SqlParameter("@ForecastDId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastDId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@StartDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "StartDate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@EndDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "EndDate", DataRowVersion.Current, null));
			// Decimal is declared with precision 28 and scale 6, which allows up to 22 digits
			// before the point and 6 after; for example, 1234567.123456 fits. ChangeRate below
			// uses precision 20, which leaves 14 integer digits.
			result.Parameters.Add(new SqlParameter("@FQty", SqlDbType.Decimal,13, ParameterDirection.Input, true, 28, 6, "FQty", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@AuxFQty", SqlDbType.Decimal,13, ParameterDirection.Input, true, 28, 6, "AuxFQty", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@AvgType", SqlDbType.TinyInt,1, ParameterDirection.Input, true, 3, 0, "AvgType", DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(result);
			result.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "PartId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@AuxUnitCode", SqlDbType.NVarChar,35, ParameterDirection.Input, true, 0, 0, "AuxUnitCode", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ChangeRate", SqlDbType.Decimal,13, ParameterDirection.Input, true, 20, 6, "ChangeRate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@Remark", SqlDbType.NVarChar,255, ParameterDirection.Input, true, 0, 0, "Remark", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@AvgRounded", SqlDbType.TinyInt,1, ParameterDirection.Input, true, 0, 0, "AvgRounded", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@TBId", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "TBId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ActiveFlag", SqlDbType.Bit,1, ParameterDirection.Input, true, 3, 0, "ActiveFlag", DataRowVersion.Current, null));
			return result;
		}
		#endregion _newDefaultInsertForecastDetail 根据查询条件构建SqlCommand对象

		#region _newDefaultUpdateForecastDetail : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLUpdateForecastDetail
		/// </summary>
		protected SqlCommand _newDefaultUpdateForecastDetail()
		{
			SqlCommand result = null;
			// Matches on the original ForecastDId and Ufts, like the header update, so a period
			// row changed since it was read is left alone. Every other column is rewritten,
			// including ForecastId, which can move the row under another header.
			result=new SqlCommand("UPDATE mps_forecastdetail SET "+
                "ForecastId = @ForecastId, StartDate = @StartDate, EndDate = @EndDate, FQty = @FQty, AuxFQty = @AuxFQty, AvgType = @AvgType ");
			result.CommandText += ", " +
                "Define22 = @Define22, " +
                "Define23 = @Define23, " +
                "Define24 = @Define24, " +
                "Define25 = @Define25, " +
                "Define26 = @Define26, " +
                "Define27 = @Define27, " +
                "Define28 = @Define28, " +
                "Define29 = @Define29, " +
                "Define30 = @Define30, " +
                "Define31 = @Define31, " +
                "Define32 = @Define32, " +
                "Define33 = @Define33, " +
                "Define34 = @Define34, " +
                "Define35 = @Define35, " +
                "Define36 = @Define36, " +
                "Define37 = @Define37"+
						" , PartId = @PartId, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate ,Remark=@Remark ,AvgRounded=@AvgRounded,TBId=@TBId ,ActiveFlag=@ActiveFlag"+
						" WHERE ForecastDId = @ForecastDId and Ufts=@Ufts";
			result.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@StartDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "StartDate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@EndDate", SqlDbType.DateTime,8, ParameterDirection.Input, true, 23, 3, "EndDate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@FQty", SqlDbType.Decimal,13, ParameterDirection.Input, true, 28, 6, "FQty", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@AuxFQty", SqlDbType.Decimal,13, ParameterDirection.Input, true, 28, 6, "AuxFQty", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@AvgType", SqlDbType.TinyInt,1, ParameterDirection.Input, true, 3, 0, "AvgType", DataRowVersion.Current, null));
			CommonCMDParameters.Add_Define_Detail(result);
			// The key and Ufts come from the Original row version; every other value uses Current.
			result.Parameters.Add(new SqlParameter("@ForecastDId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastDId", DataRowVersion.Original, null));
			result.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));
			result.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "PartId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@AuxUnitCode", SqlDbType.NVarChar,35, ParameterDirection.Input, true, 0, 0, "AuxUnitCode", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ChangeRate", SqlDbType.Decimal,13, ParameterDirection.Input, true, 20, 6, "ChangeRate", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@Remark", SqlDbType.NVarChar,255, ParameterDirection.Input, true, 0, 0, "Remark", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@AvgRounded", SqlDbType.TinyInt,1, ParameterDirection.Input, true, 0, 0, "AvgRounded", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@TBId", SqlDbType.Int,4, ParameterDirection.Input, true, 10, 0, "TBId", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@ActiveFlag", SqlDbType.Bit,1, ParameterDirection.Input, true, 3, 0, "ActiveFlag", DataRowVersion.Current, null));
			return result;
		}
		#endregion _newDefaultUpdateForecastDetail 根据查询条件构建SqlCommand对象

		#region _newDefaultDeleteForecastDetail : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLDeleteForecastDetail
		/// </summary>
		protected SqlCommand _newDefaultDeleteForecastDetail()
		{
			SqlCommand result = null;
			// Removes only the period row, and only while its Ufts still matches. Its
			// mps_forecastdata rows and its header stay in place, unlike the batch built in
			// _newDeleteDetail.
			result=new SqlCommand("DELETE FROM mps_forecastdetail WHERE (ForecastDId = @ForecastDId) AND (Ufts = @Ufts)"	);
			result.Parameters.Add(new SqlParameter("@ForecastDId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastDId", DataRowVersion.Original, null));
			result.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp,8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));
			return result;
		}
		#endregion _newDefaultDeleteForecastDetail 根据查询条件构建SqlCommand对象


		#region _newGetDIdByFoCode : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLGetDIdByFoCode
		/// </summary>
		protected SqlCommand _newGetDIdByFoCode()
		{
			SqlCommand result = null;
			// Finds the period id of the data row at a given sort position under the header with a
			// given code. Only rows with ActiveFlag = 1 are returned. Nothing limits the result to
			// one row, so if several headers share the code, each can add a row.
			result=new SqlCommand("select mps_forecastdata.ForecastDId from mps_forecast,mps_forecastdata where mps_forecast.FoCode = @FoCode and mps_forecast.ForecastId = mps_forecastdata.ForecastId and mps_forecastdata.SortSeq = @SortSeq and mps_forecastdata.ActiveFlag = 1"	);
			result.Parameters.Add(new SqlParameter("@FoCode", SqlDbType.NVarChar,30, ParameterDirection.Input, false, 0, 0, "FoCode", DataRowVersion.Current, null));
			result.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "SortSeq", DataRowVersion.Current, null));
			return result;
		}
		#endregion _newGetDIdByFoCode 根据查询条件构建SqlCommand对象

		#region _newGetIdByFoCode : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLGetIdByFoCode
		/// </summary>
		protected SqlCommand _newGetIdByFoCode()
		{
			SqlCommand result = null;
			// Returns every ForecastId whose FoCode matches. An empty result means no header has
			// that code.
			result=new SqlCommand("select mps_forecast.ForecastId from mps_forecast where mps_forecast.FoCode = @FoCode"	);
			result.Parameters.Add(new SqlParameter("@FoCode", SqlDbType.NVarChar,30, ParameterDirection.Input, false, 0, 0, "FoCode", DataRowVersion.Current, null));
			return result;
		}
		#endregion _newGetIdByFoCode 根据查询条件构建SqlCommand对象

		#region _newGetCntByFoCode : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLGetCntByFoCode
		/// </summary>
		protected SqlCommand _newGetCntByFoCode()
		{
			SqlCommand result = null;
			// Returns one row holding 1 for each matching header, not a count. The caller learns
			// existence from whether any row comes back, and two headers with the same code give
			// two rows.
			result=new SqlCommand("select 1 from mps_forecast where mps_forecast.FoCode = @FoCode"	);
			result.Parameters.Add(new SqlParameter("@FoCode", SqlDbType.NVarChar,30, ParameterDirection.Input, false, 0, 0, "FoCode", DataRowVersion.Current, null));
			return result;
		}
		#endregion _newGetCntByFoCode 根据查询条件构建SqlCommand对象

		#region _newSelectForecastDetail_All : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLSelectForecastDetail_All
		/// </summary>
		protected SqlCommand _newSelectForecastDetail_All()
		{
			SqlCommand result = null;
			// Has the same columns as the single-row detail select but filters by header id, so it
			// returns every period row of one forecast. There is no ORDER BY, so the row order is
			// not fixed.
			result=new SqlCommand("SELECT ForecastDId,"+
                    "ForecastId,"+
                    "StartDate,"+
                    "EndDate,"+
                    "FQty,"+
                    "AuxFQty,"+
				    "AvgType,"+
                "Ufts "
                +
				", Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37"+
                 " ,PartId,AuxUnitCode,ChangeRate,Remark,AvgRounded,TBId,ActiveFlag"+
                 " FROM mps_forecastdetail ForecastDetail WHERE (ForecastId = @ForecastId)");
			result.Parameters.Add(new SqlParameter("@ForecastId", SqlDbType.Int,4, ParameterDirection.Input, false, 10, 0, "ForecastId", DataRowVersion.Default, null));
			return result;
		}
		#endregion _newSelectForecastDetail_All 根据查询条件构建SqlCommand对象

		#region _newFirstId : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLFirstId
		/// </summary>
		protected SqlCommand _newFirstId()
		{
			// Orders by FoCode, not by ForecastId, so the first record is the header with the
			// lowest code.
			return new SqlCommand("SELECT Top 1 ForecastId FROM mps_forecast Order by FoCode");
		}
		#endregion _newFirstId 根据查询条件构建SqlCommand对象

		#region _newPrevId : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLPrevId
		/// </summary>
		protected SqlCommand _newPrevId()
		{
			// Steps back by ForecastId, not by FoCode. It takes the largest id below @CurrentId,
			// reads that header's code, then returns the ids carrying that code. Example: with ids
			// 5, 8 and 12 and current 8, the result is 5. With current 5, the inner Max is NULL,
			// the equality matches nothing and the result is empty.
			SqlCommand result = new SqlCommand(" SELECT ForecastId FROM mps_forecast WHERE FoCode=(SELECT FoCode FROM mps_forecast WHERE "+
				" ForecastId =(SELECT Max(forecastid) As ForecastId FROM mps_forecast WHERE ForecastId < @CurrentId))");
			// Int with size 10 and no source column or value, so the caller assigns the current id
			// before executing.
			result.Parameters.Add(new SqlParameter("@CurrentId",SqlDbType.Int,10));
			return result;
		}
		#endregion _newPrevId 根据查询条件构建SqlCommand对象

		#region _newNextId : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLNextId
		/// </summary>
		protected SqlCommand _newNextId()
		{
			// Mirrors the previous-id query, using Min over the ids above @CurrentId. With ids 5,
			// 8 and 12 and current 12, the result is empty. With current 5, the query returns the
			// id or ids that carry header 8's code.
			SqlCommand result = new SqlCommand(" SELECT ForecastId FROM mps_forecast WHERE FoCode=(SELECT FoCode FROM mps_forecast WHERE " +
				" ForecastId =(SELECT Min(forecastid) As ForecastId FROM mps_forecast WHERE ForecastId> @CurrentId))");
			result.Parameters.Add(new SqlParameter("@CurrentId",SqlDbType.Int,10));
			return result;
		}
		#endregion _newNextId 根据查询条件构建SqlCommand对象

		#region _newLastId : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLLastId
		/// </summary>
		protected SqlCommand _newLastId()
		{
			// Orders by highest FoCode first, matching the code ordering of the first-record
			// query.
			return new SqlCommand("SELECT Top 1 ForecastId FROM mps_forecast Order by FoCode Desc");
		}
		#endregion _newLastId 根据查询条件构建SqlCommand对象

		#region _newClearBomTempTable : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLClearBomTempTable
		/// </summary>
		protected SqlCommand _newClearBomTempTable()
		{
			SqlCommand result = null;
			// SELECT INTO with WHERE 1 = 2 copies the column layout of mps_bomtemp into a new
			// session temp table with no rows, then indexes ParentId, StartDate and EndDate. A #
			// table belongs to one connection, so later statements and the drop must use that same
			// connection. Running this twice on one connection fails because the table already
			// exists.
			result=new SqlCommand(" select * into #mps_bomtemp from mps_bomtemp where 1 = 2; "+
				"create index idx_bomtemp on #mps_bomtemp(ParentId, StartDate, EndDate);"	);
			return result;
		}
		#endregion _newClearBomTempTable 根据查询条件构建SqlCommand对象

		#region _newDropBomTempTable : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLDropBomTempTable
		/// </summary>
		protected SqlCommand _newDropBomTempTable()
		{
			SqlCommand result = null;
			// Removes the session temp table. This fails unless the create has already run on the
			// same connection.
			result=new SqlCommand("drop table #mps_bomtemp"	);
			return result;
		}
		#endregion _newDropBomTempTable 根据查询条件构建SqlCommand对象

		#region _newDelAverageFOData : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLDelAverageFOData
		/// </summary>
		protected SqlCommand _newDelAverageFOData()
		{
			SqlCommand result = null;
			// Removes every data row under one period id. It has no Ufts check and writes no
			// mps_lstdeldata entry, unlike the delete keyed on FDId.
			result=new SqlCommand("DELETE FROM mps_forecastdata WHERE ForecastDId = @ForecastDId"	);
			result.Parameters.Add(new SqlParameter("@ForecastDId", SqlDbType.Int));
			return result;
		}
		#endregion _newDelAverageFOData 根据查询条件构建SqlCommand对象

		#region _newGetMaxFDataSeq : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLGetMaxFDataSeq
		/// </summary>
		protected SqlCommand _newGetMaxFDataSeq()
		{
			SqlCommand result = null;
			// Returns the largest SortSeq under a header. With no data rows, Max still returns one
			// row holding NULL, which the caller receives as DBNull rather than zero.
			result=new SqlCommand("Select Max(SortSeq) From mps_forecastdata Where ForecastId=@ForecastId");
			result.Parameters.Add(new SqlParameter("@ForecastId",SqlDbType.Int));
			return result;
		}
		#endregion _newGetMaxFDataSeq 根据查询条件构建SqlCommand对象

		#region _newForecastDemDateAdj : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLForecastDemDateAdj
		/// </summary>
		protected SqlCommand _newForecastDemDateAdj()
		{
			SqlCommand result = null;
			// A bare exec: the DAC calls the procedure with @v_FoId by name.
			result=new SqlCommand("exec Usp_MP_ForecastDemDateAdj");
			result.Parameters.Add(new SqlParameter("@v_FoId", SqlDbType.Int));
			return result;
		}
		#endregion _newForecastDemDateAdj 根据查询条件构建SqlCommand对象

		#region _newAvgVirtualFO : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLAvgVirtualFO
		/// </summary>
		protected SqlCommand _newAvgVirtualFO()
		{
			SqlCommand result = null;
			// Passes the three values by position, so their order in the exec text must match the
			// procedure's parameter order. The parameter names only carry the values into the
			// batch.
			result=new SqlCommand("exec Usp_MP_AvgVirtualFO @v_PartId, @v_Date, @v_Qty ");
			result.Parameters.Add(new SqlParameter("@v_PartId",SqlDbType.Int));
			result.Parameters.Add(new SqlParameter("@v_Date",SqlDbType.DateTime));
			result.Parameters.Add(new SqlParameter("@v_Qty",SqlDbType.Decimal));
			return result;
		}
		#endregion _newAvgVirtualFO 根据查询条件构建SqlCommand对象

		#region _newUpdDocNo : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLUpdDocNo
		/// </summary>
		protected SqlCommand _newUpdDocNo()
		{
			SqlCommand result = null;
			// Changes a header's code by id. It has no Ufts check and does not change UpdCount or
			// the modify fields.
			result=new SqlCommand("update mps_forecast set FoCode = @FoCode where ForecastId = @FoId");
			result.Parameters.Add(new SqlParameter("@FoId",SqlDbType.Int,10));
			result.Parameters.Add(new SqlParameter("@FoCode",SqlDbType.NVarChar,30));
			return result;
		}
		#endregion _newUpdDocNo 根据查询条件构建SqlCommand对象

        #region _newGetAvgTbDate : 根据查询条件构建SqlCommand对象
		/// <summary>
		/// SQLGetAvgTbDate
		/// </summary>
		protected SqlCommand _newGetAvgTbDate()
		{
			SqlCommand result = null;
			// Four arguments passed by position. The caller sets each Value, including the TinyInt
			// type code, before executing.
			result=new SqlCommand("Exec Usp_MP_GetAvgTbDate @v_Type,@v_TbId,@v_StartDate,@v_EndDate");
			result.Parameters.Add(new SqlParameter("@v_Type",SqlDbType.TinyInt,1));
            result.Parameters.Add(new SqlParameter("@v_TbId", SqlDbType.Int, 4));
            result.Parameters.Add(new SqlParameter("@v_StartDate", SqlDbType.DateTime));
            result.Parameters.Add(new SqlParameter("@v_EndDate", SqlDbType.DateTime));
			return result;
		}
		#endregion _newGetAvgTbDate 根据查询条件构建SqlCommand对象
        #region _newDeleteDetail : 根据查询条件构建SqlCommand对象
        /// <summary>
        /// SQLDeleteForecastDetail
        /// </summary>
        protected SqlCommand _newDeleteDetail()
        {
            SqlCommand result = null;
            // One batch that deletes a period row and its dependents, but only if the period row
            // still has the caller's Ufts. It captures the header id, deletes the data rows,
            // deletes the period row, then deletes the header if it has no period rows left.
            // Example: header 7 has periods 20 and 21. Deleting 20 keeps header 7, and deleting 21
            // afterward removes it. On a Ufts mismatch the whole block is skipped.
            result = new SqlCommand(
                "Declare @ForecastId int " +
                "if Exists(Select 1 From mps_forecastdetail Where ForecastDId = @ForecastDId AND Ufts = @Ufts) " +
                    "Begin" +
                       " Select @ForecastId=ForecastId FROM mps_forecastdetail WHERE ForecastDId = @ForecastDId" +
                       " DELETE FROM mps_forecastdata WHERE ForecastDId = @ForecastDId " +
                        "DELETE FROM mps_forecastdetail WHERE ForecastDId = @ForecastDId AND Ufts = @Ufts " +
                        "If Not Exists(Select 1 From mps_forecastdetail Where ForecastId = @ForecastId) " +
                            "Delete From mps_forecast Where ForecastId=@ForecastId" +
                    " End"
            );
            // Both values come from the Original row version, so a row edited in memory is still
            // matched by what was loaded.
            result.Parameters.Add(new SqlParameter("@ForecastDId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "ForecastDId", DataRowVersion.Original, null));
            result.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));
            return result;
        }
        #endregion _newDeleteDetail 根据查询条件构建SqlCommand对象

        #region _newFirstId(Hashtable controlParams) : 根据查询条件构建SqlCommand对象
        /// <summary>
        /// SQLFirstId
        /// </summary>
        protected SqlCommand _newFirstId(Hashtable controlParams)
        {
            // Same query as the parameterless overload. The extra step records a column name under
            // the key KeyUser in the caller's Hashtable.
            SqlCommand result = new SqlCommand("SELECT Top 1 ForecastId FROM mps_forecast Order by FoCode");
            // A null table is accepted and only skips the entry. Setting through the Hashtable
            // indexer replaces any existing KeyUser value.
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "mps_forecast.CreateUser";
            }
            return result;
        }
        #endregion _newFirstId 根据查询条件构建SqlCommand对象

        #region _newPrevId(Hashtable controlParams) : 根据查询条件构建SqlCommand对象
        /// <summary>
        /// SQLPrevId
        /// </summary>
        protected SqlCommand _newPrevId(Hashtable controlParams)
        {
            // Same SQL as the parameterless previous-id query, so the same empty result at the
            // lowest id applies.
            SqlCommand result = new SqlCommand(" SELECT ForecastId FROM mps_forecast WHERE FoCode=(SELECT FoCode FROM mps_forecast WHERE " +
                " ForecastId =(SELECT Max(forecastid) As ForecastId FROM mps_forecast WHERE ForecastId < @CurrentId))");
            result.Parameters.Add(new SqlParameter("@CurrentId", SqlDbType.Int, 10));
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "mps_forecast.CreateUser";
            }
            return result;
        }
        #endregion _newPrevId 根据查询条件构建SqlCommand对象

        #region _newNextId(Hashtable controlParams) : 根据查询条件构建SqlCommand对象
        /// <summary>
        /// SQLNextId
        /// </summary>
        protected SqlCommand _newNextId(Hashtable controlParams)
        {
            // Same SQL as the parameterless next-id query, so the same empty result at the highest
            // id applies.
            SqlCommand result = new SqlCommand(" SELECT ForecastId FROM mps_forecast WHERE FoCode=(SELECT FoCode FROM mps_forecast WHERE " +
                " ForecastId =(SELECT Min(forecastid) As ForecastId FROM mps_forecast WHERE ForecastId> @CurrentId))");
            result.Parameters.Add(new SqlParameter("@CurrentId", SqlDbType.Int, 10));
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "mps_forecast.CreateUser";
            }
            return result;
        }
        #endregion _newNextId 根据查询条件构建SqlCommand对象

        #region _newLastId(Hashtable controlParams) : 根据查询条件构建SqlCommand对象
        /// <summary>
        /// SQLLastId
        /// </summary>
        protected SqlCommand _newLastId(Hashtable controlParams)
        {
            // Same SQL as the parameterless last-record query, ordered by FoCode descending.
            SqlCommand result = new SqlCommand("SELECT Top 1 ForecastId FROM mps_forecast Order by FoCode Desc");
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "mps_forecast.CreateUser";
            }
            return result;
        }
        #endregion _newLastId 根据查询条件构建SqlCommand对象

        #region _newUpdateActiveFlag : 根据查询条件构建SqlCommand对象
        /// <summary>
        /// _newUpdateActiveFlag
        /// </summary>
        protected SqlCommand _newUpdateActiveFlag()
        {
            // Sets the active flag on a period row and on its data rows, and raises the header's
            // updCount by one, but only while the period row still has the caller's Ufts. The
            // data-row update and the counter have no Ufts check of their own and run only inside
            // that one if. Example: updCount 4 becomes 5 after one call that matches.
            SqlCommand result = new SqlCommand(
                "if exists (select forecastdid from mps_forecastdetail where mps_forecastdetail.ForecastDId=@FDID AND Ufts = @Ufts)" +
                "  begin" +
                "  update mps_forecastdetail set mps_forecastdetail.ActiveFlag=@ActiveFlag where mps_forecastdetail.ForecastDId=@FDID AND Ufts = @Ufts" +
                "  update mps_forecastdata set ActiveFlag=@ActiveFlag where ForecastDId=@FDID" +
                " update mps_forecast set updCount=updCount+1 where ForecastId=@FId " + 
                "end"
                );
            // The source column is Status, not ActiveFlag, so a data adapter takes this value from
            // a column named Status.
            result.Parameters.Add(new SqlParameter("@ActiveFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, 10, 0, "Status", DataRowVersion.Current, null));
            result.Parameters.Add(new SqlParameter("@FDID", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "FDID", DataRowVersion.Original, null));
            // @FId names the header whose counter is raised. Nothing in the SQL checks that it is
            // the header of @FDID, so the caller must pass a matching pair.
            result.Parameters.Add(new SqlParameter("@FId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "FId", DataRowVersion.Original, null));
            result.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));
            return result;
        }
        #endregion _newUpdateActiveFlag 根据查询条件构建SqlCommand对象
	}
}
