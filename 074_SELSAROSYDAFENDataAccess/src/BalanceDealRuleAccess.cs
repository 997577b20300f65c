/*
 * Reads balance-deal rules for a sample from that sample's own database by running stored
 * procedures through one shared data adapter. Each read points the adapter's select command at a
 * new connection from GetPrivateConn, replaces its parameters and procedure name, and fills the
 * BalanceDealRule table of a new BalanceDealRuleData. Failures are raised as CommonException
 * instances that carry error numbers. Dispose releases the adapter's commands and their
 * connections and nulls the adapter, after which reads throw ObjectDisposedException.
 */
namespace SELSARO.SYDAFEN.DataAccess
{
	using System;
	using System.Data.SqlClient;
	using System.Data;
	using System.Resources;

	using log4net;

	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Resources;

	using SELSARO.SYDAFEN.SystemFramework;
	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using UserException = SELSARO.SYDAFEN.SystemFramework.UserException;

	/// <summary>
	/// BalanceDealRuleAccess 的摘要说明。
	/// </summary>
	public class BalanceDealRuleAccess : AccessBase
	{
		public const string RULEID = "@RuleID";
		public const string SAMPLEID = "@SampleID";
		public const string INSTANCEID = "@InstanceID";
		public const string PRIORITYFIRMCODE = "@PriorityFirmCode";
		public const string BALANCERULE = "@BalanceRule";

		#region Error Number
		//填充数据失败
		private const long FillDataFailedError = 1025;
		/// <summary>
		/// These are the error numbers handed to CommonException when a fill fails or when a
		/// sample's connection cannot be built.
		/// </summary>
		private const long ConnectionPrivateDbError = 2052;
		#endregion
		/// <summary>
		/// One adapter serves every read, so its select command is reconfigured on each call, and
		/// calls on one instance must not overlap; null marks the instance as disposed.
		/// </summary>
		private SqlDataAdapter dsCommand = null;
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public BalanceDealRuleAccess(string AccConnStr):base(AccConnStr)
		{
			dsCommand = new SqlDataAdapter();
			// The select command is created once here; each read sets its connection, command
			// type, text and parameters.
			dsCommand.SelectCommand = CreateSqlCommand();
			dsCommand.TableMappings.Add("Table","BalanceDealRule");
		}

		/// <summary>
		/// dispose method
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		/// <summary>
		///  dispose method within  interface
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Dispose(false) releases nothing.
			if(!disposing)
				return;
			// Each command's connection is disposed along with that command before the adapter
			// itself is disposed.
			if(null != dsCommand)
			{
				if (null != dsCommand.SelectCommand)
				{
					if ( null != dsCommand.SelectCommand.Connection )
					{
						dsCommand.SelectCommand.Connection.Dispose();
					}
					dsCommand.SelectCommand.Dispose();
				}
				if (null != dsCommand.UpdateCommand)
				{
					if ( null != dsCommand.UpdateCommand.Connection )
					{
						dsCommand.UpdateCommand.Connection.Dispose();
					}
					dsCommand.UpdateCommand.Dispose();
				}
				if (null != dsCommand.InsertCommand)
				{
					if ( null != dsCommand.InsertCommand.Connection )
					{
						dsCommand.InsertCommand.Connection.Dispose();
					}
					dsCommand.InsertCommand.Dispose();
				}
				dsCommand.Dispose();
				dsCommand = null;
			}
		}

		/// <summary>
		/// 获得对应试卷下的对于交易保证金规则
		/// 名称：GetBalanceDealRuleDataForTradeResult
		/// </summary>
		/// <param name="sampleID">试卷ID</param>
		/// <returns>试卷下的交易保证金规则资料集</returns>
		public BalanceDealRuleData GetBalanceDealRuleDataForTradeResult(int sampleID,int instanceID,string firmCode,int relationID)
		{
			if( this.dsCommand == null )
				throw new ObjectDisposedException(this.GetType().FullName);

			BalanceDealRuleData balanceData = new BalanceDealRuleData();

			SqlCommand selectCommand = dsCommand.SelectCommand;

			selectCommand.CommandType = CommandType.StoredProcedure;
			// GetPrivateConn runs before the try, so a connection failure surfaces as its own
			// CommonException rather than as the fill error.
			selectCommand.Connection = this.GetPrivateConn(sampleID);
			// Parameters left on this shared command by the previous call are cleared first.
			selectCommand.Parameters.Clear();
			
			SqlParameter  param = new SqlParameter(SAMPLEID, System.Data.SqlDbType.Int);
			param.Value = sampleID;
			selectCommand.Parameters.Add(param);

			SqlParameter  param2 = new SqlParameter(INSTANCEID, System.Data.SqlDbType.Int);
			param2.Value = instanceID;
			selectCommand.Parameters.Add(param2);

			SqlParameter  param3 = new SqlParameter("@FirmCode", System.Data.SqlDbType.NVarChar);
			param3.Value = firmCode;
			selectCommand.Parameters.Add(param3);			

			SqlParameter  param4 = new SqlParameter("@RelationID", System.Data.SqlDbType.NVarChar);
			param4.Value = relationID;
			selectCommand.Parameters.Add(param4);			


			try
			{
				selectCommand.CommandText = "HB_BDRule_GetBalanceDealRuleForTradeResult";
				// Fill opens the closed connection, runs the procedure and closes the connection
				// again, filling only the BalanceDealRule table.
				dsCommand.Fill(balanceData.Tables["BalanceDealRule"]);
			}
			catch (Exception)
			{
				// Any failure in the procedure call is replaced by a CommonException looked up by
				// FillDataFailedError, which is all the caller sees.
				UserException.CommonException userEx = new UserException.CommonException();
				userEx.FindErrorByNumber(FillDataFailedError);
				throw userEx;			
			}
			
			return balanceData;

		}

		/// <summary>
		/// 获得对应试卷下的对于交易保证金规则
		/// 名称：GetBalanceDealRuleDataBySampleAndInstanceID
		/// </summary>
		/// <param name="sampleID">试卷ID</param>
		/// <returns>试卷下的交易保证金规则资料集</returns>
		public BalanceDealRuleData GetBalanceDealRuleDataBySampleAndInstanceID(int sampleID,int instanceID,string firmCode)
		{
			if( this.dsCommand == null )
				throw new ObjectDisposedException(this.GetType().FullName);

			BalanceDealRuleData balanceData = new BalanceDealRuleData();

			// The setup matches the trade-result read, without the relation parameter and against
			// a different procedure.
			SqlCommand selectCommand = dsCommand.SelectCommand;

			selectCommand.CommandType = CommandType.StoredProcedure;
			selectCommand.Connection = this.GetPrivateConn(sampleID);
			selectCommand.Parameters.Clear();
			
			SqlParameter  param = new SqlParameter(SAMPLEID, System.Data.SqlDbType.Int);
			param.Value = sampleID;
			selectCommand.Parameters.Add(param);

			SqlParameter  param2 = new SqlParameter(INSTANCEID, System.Data.SqlDbType.Int);
			param2.Value = instanceID;
			selectCommand.Parameters.Add(param2);

			SqlParameter  param3 = new SqlParameter("@FirmCode", System.Data.SqlDbType.NVarChar);
			param3.Value = firmCode;
			selectCommand.Parameters.Add(param3);			

			try
			{
				selectCommand.CommandText = "HB_BDRule_GetBalanceDealRuleBySampleAndInstanceAndFirm";
				dsCommand.Fill(balanceData.Tables["BalanceDealRule"]);
			}
			catch (Exception)
			{
				UserException.CommonException userEx = new UserException.CommonException();
				userEx.FindErrorByNumber(FillDataFailedError);
				throw userEx;			
			}
			
			return balanceData;
		}

		#region 私有方法
		/// <summary>
		/// 得到试卷对应的数据库连接
		/// </summary>
		/// <param name="sampleID"></param>
		private SqlConnection GetPrivateConn(int sampleID)
		{
			string cnnStr;

			try
			{
				// The per-sample connection string is looked up through DBConnString, which is
				// built from this instance's access string and disposed right after the lookup.
				using (DBConnString DBConnString1 = new DBConnString(this.GetAccConnStr()))
				{
					cnnStr = DBConnString1.GetPrivateCnnStrBySampleID(sampleID);
				}
				
				// The connection is returned closed; the adapter opens it when filling.
				return new SqlConnection(cnnStr);
			}
			catch (Exception)
			{
				// Any lookup failure becomes a CommonException built with
				// ConnectionPrivateDbError.
				UserException.CommonException userEx = new UserException.CommonException(ConnectionPrivateDbError);
				throw userEx;
			}
		}
		#endregion
	}
}
