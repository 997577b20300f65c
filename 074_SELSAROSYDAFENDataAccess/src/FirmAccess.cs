/*
 * Loads company records into FirmData through stored procedures: one firm by code, firms by a code
 * list, all firms, or all firms including sealed ones. Each query replaces the adapter's select
 * command with a fresh stored procedure command on a new connection and fills the data. A finally
 * block then closes that connection if it is still open. The adapter maps "Table" to "Company".
 * Dispose releases the adapter's last select command and its connection and sets the adapter to
 * null, after which each query throws ObjectDisposedException.
 */
using System;
using System.Data;
using System.Resources;
using System.Data.OleDb;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	///	该类是对单位的操作
	///	这里主要实现对单位的查询
	/// </summary>
	public class FirmAccess : AccessBase
	{
		#region  const

		/// <summary>
		///	从DataSet映射到数据表的字段名
		/// </summary>
		private const string FIRM_CODE			="@cComCode";

		private const string FIRM_SIMPLE_NAME	="@cComAbbName";

		private const string FIRM_ALL_NAME		="@cComName";

		private const string APPNAME			="@cAppSrvName";

		private const string USERCODE			="@cUID";

		private const string PWD				="@cPWD";

		private const string ACCOUNT_ID			="@cAccId";

		private const string BSEAL				="@bSeal";

		private const string BGETDATA				="@bGetData";

		private const string MEMO				="@cComMemo";

		private const string FIRMCODE_LIST				="@FirmCodeList";
		//装载时命令对象
		private SqlCommand loadCommand;

		private SqlDataAdapter adapter;

		#endregion

		public FirmAccess(string AccConnStr):base(AccConnStr)
		{
			this.adapter=new SqlDataAdapter();
			// Result rows from Fill go into the "Company" table of the typed FirmData.
			this.adapter.TableMappings.Add("Table","Company");

		}

		#region 资源清理

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(true);
		}
	
		protected virtual void  Dispose(bool disposing)
		{
			// Nothing is released when disposing is false; the adapter is nulled only on an
			// explicit Dispose.
			if(!disposing)return;
			if(null!= this.adapter)
			{
				if(null!= this.adapter.SelectCommand)
				{
					if(null != this.adapter.SelectCommand.Connection)
					{
						this.adapter.SelectCommand.Connection.Dispose();
					}
					this.adapter.SelectCommand.Dispose();
				}
				this.adapter.Dispose();
				this.adapter = null;
			}
		}
		#endregion

		//获取命令对象
		private SqlCommand GetLoadCommand(string commandText)
		{	
			// Each call replaces loadCommand with a new command on a new connection. Because each
			// query assigns the result to the adapter, Dispose reaches only the command the
			// adapter holds last.
			loadCommand = AccessBase.CreateSqlCommand();

			loadCommand.CommandText=commandText; 
			loadCommand.CommandType=CommandType.StoredProcedure;
			loadCommand.Connection=new SqlConnection(this.GetAccConnStr());
			return loadCommand;

		}


        #region SQL Access

		/// <summary>
		/// 根据条件取出返回一个只有一个单位记录的公司数据
		/// </summary>
		/// <param name="cComCode"></param>
		/// <returns></returns>
		public FirmData GetFirmByCode(string cComCode)
		{
			FirmData firm;
			if(this.adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			firm=new FirmData();
		
			try
			{
				adapter.SelectCommand=GetLoadCommand("HB_FM_GetFirmByCode");
				// The size is 4, so a longer code is cut when sent; "00012" would reach the
				// procedure as "0001".
				SqlParameter parFirmCode=new SqlParameter(FIRM_CODE, SqlDbType.NVarChar, 4);
				adapter.SelectCommand.Parameters.Add(parFirmCode);
				adapter.SelectCommand.Parameters[FIRM_CODE].Value=cComCode;
				adapter.Fill(firm);
				return firm;
			}
			catch(Exception ex)
			{
				if(System.Data.ConnectionState.Closed!= this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{
				// Fill closes a connection it opened itself; this extra check closes it if it
				// remains open after a failure.
				if(System.Data.ConnectionState.Closed!= this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
			}
		}
		/// <summary>
		/// 返回所有单位数据
		/// </summary>
		/// <returns></returns>
		public FirmData GetAllFirms()
		{
			FirmData firm=new FirmData();
			if(this.adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			try
			{
				adapter.SelectCommand=GetLoadCommand("HB_FM_GetAllFirms");
				adapter.Fill(firm);
				return firm;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
					// If GetLoadCommand throws before the assignment, this reads the select
					// command left by an earlier call.
					if(System.Data.ConnectionState.Closed!= this.adapter.SelectCommand.Connection.State)
					{
						this.adapter.SelectCommand.Connection.Close();
					}
			}
		}


		/// <summary>
		/// Differs from GetAllFirms only in the stored procedure it calls; the fill and clean-up
		/// steps are the same.
		/// </summary>
		public FirmData GetAllFirmsIncludeSealed()
		{
			FirmData firm=new FirmData();
			if(this.adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			try
			{
				adapter.SelectCommand=GetLoadCommand("HB_FM_GetAllFirmsIncludeSealed");
				adapter.Fill(firm);
				return firm;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed!= this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
			}
		}
		/// <summary>
		/// 根据单位编码列表查询相应单位信息数据集
		/// </summary>
		/// <param name="codeList">单位编码列表</param>
		/// <returns></returns>
		public FirmData GetFirmsByCodeList(string codeList)
		{
			FirmData firm;
			if(this.adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			try
			{
				firm=new FirmData();
				adapter.SelectCommand=GetLoadCommand("HB_FM_GetFirmsByCodeList");
				// 4000 is the largest fixed NVarChar size, so a longer code list is cut at 4000
				// characters; how the list is split is up to the procedure.
				SqlParameter parCodeList=new SqlParameter(FIRMCODE_LIST, SqlDbType.NVarChar, 4000);
				adapter.SelectCommand.Parameters.Add(parCodeList);
				adapter.SelectCommand.Parameters[FIRMCODE_LIST].Value=codeList;
				adapter.Fill(firm);
				return firm;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed!= this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion
	}
}
