/*
 * Handles the links between users and firms: it lists firms for a year and account, saves a
 * user–firm link, lists firms for a user, checks a firm against a user, and looks up a firm's
 * short name. The stored procedure commands are each built once per instance on first use and
 * cached in fields with their own connection, so later calls only set new parameter values.
 * Queries run through the shared adapter, whose "Table" mapping sends results to "UserFirmTable".
 * Dispose releases the adapter's current select command and connection and sets the adapter to
 * null. Most methods then throw ObjectDisposedException, but SaveUserFirm does not test for it.
 */
using System;
using System.Resources;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 用户拥有的单位操作类
	/// </summary>
	public class OperateFirmSelectAccess : AccessBase
	{
		#region 常量
		/// <summary>
		/// Parameter names shared by the cached commands below; USERCODE, FIRMCODE, ISADMIN and
		/// RESULT are looked up by name when values are set or read.
		/// </summary>
		public const string CONSOLIDATEITEM_TABLE= "@UserFirm";
		public const string USERCODE = "@UserCode";
		public const string FIRMCODE = "@FirmCode";
		public const string FIRMNAME = "@FirmName";
		public const string ISADMIN = "@IsAdmin";
		public const string RESULT = "@Result";

		#endregion

		#region 构造函数和析构函数
		public OperateFirmSelectAccess(string AccConnStr) : base(AccConnStr)
		{
			this.adapter=new SqlDataAdapter();
			// Fill without a table name writes to "Table", which this mapping renames to
			// "UserFirmTable".
			this.adapter.TableMappings.Add("Table","UserFirmTable");

		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(true);
		}
	
		protected virtual void  Dispose(bool disposing)
		{
			// Nothing is released when disposing is false, and only the adapter's current select
			// command is disposed, not the other cached commands.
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

		#region 方法

		//用来为用户选择单位提供一个单位信息数据集。
		public DataSet GetUserFirmList(int year, string AccID)
		{
			int iYear = year ;
			if(null == this.adapter)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			DataSet ds= new DataSet();
			try
			{
				adapter.SelectCommand=GetUserFirmListCommand();
				adapter.SelectCommand.Parameters["@iYear"].Value=iYear;
				adapter.SelectCommand.Parameters["@cAcc_ID"].Value=AccID;
				// The procedure's rows land in a new table named "UserFirmTable" in a plain
				// DataSet, created on each call.
				adapter.Fill(ds);
				return ds;
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}

		//GetUserFirmListCommand
		private SqlCommand GetUserFirmListCommand()
		{
			// The command and its connection are created on the first call only; later calls reuse
			// the same objects with new parameter values.
			if(getUserFirmListCommand == null)
			{
				getUserFirmListCommand = AccessBase.CreateSqlCommand("HB_UF_GetUserFirmList", new SqlConnection(this.GetAccConnStr()));
				getUserFirmListCommand.CommandType=CommandType.StoredProcedure;
				SqlParameterCollection parameters=getUserFirmListCommand.Parameters;
				parameters.Add(new SqlParameter("@iyear", SqlDbType.Int));
				parameters.Add(new SqlParameter("@cAcc_ID",SqlDbType.NVarChar,20));
			}
			return getUserFirmListCommand;
		}


		//调用HB_UF_SaveUserFirm存储过程
		/// <summary>
		/// 保存操作员的关联单位结构
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="FirmCode"></param>
		/// <returns></returns>
		public bool SaveUserFirm(string UserCode,string FirmCode)
		{
			try
			{
				// Opens the cached connection only when it is not already open. The method returns
				// true whenever ExecuteNonQuery completes and throws on failure, so it never
				// returns false.
				SaveUserFirmCommand=GetSaveUserFirmCommand(UserCode,FirmCode);
				if(SaveUserFirmCommand.Connection.State != ConnectionState.Open)
					SaveUserFirmCommand.Connection.Open();
				SaveUserFirmCommand.ExecuteNonQuery();
				return true;
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
				SaveUserFirmCommand.Connection.Close();
			}
		}



		//调用HB_UF_SaveUserFirm存储过程
		private SqlCommand GetSaveUserFirmCommand(string UserCode,string FirmCode)
		{
			// The parameters are created once, but their values are reset on every call, so the
			// values never carry over from an earlier save.
			if (SaveUserFirmCommand == null)
			{
				SaveUserFirmCommand = AccessBase.CreateSqlCommand("HB_UF_SaveUserFirm", new SqlConnection(this.GetAccConnStr()));
				SaveUserFirmCommand.CommandType=CommandType.StoredProcedure;
				SqlParameterCollection parameters=SaveUserFirmCommand.Parameters;
				parameters.Add(new SqlParameter(USERCODE, SqlDbType.NVarChar, 20));
				parameters.Add(new SqlParameter(FIRMCODE, SqlDbType.NVarChar, 20));
			}
			SaveUserFirmCommand.Parameters[USERCODE].Value=UserCode;
			SaveUserFirmCommand.Parameters[FIRMCODE].Value=FirmCode;
			return SaveUserFirmCommand;
		}



		/// <summary>
		/// 根据操作员得到其所关联所有的单位信息
		/// </summary>
		/// <param name="UserCode"></param>
		/// <returns></returns>
		public OperateFirmSelectData GetFirmListByUserCode(string UserCode,string strIsAdmin)
		{
			if(null == this.adapter)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			OperateFirmSelectData accs=new OperateFirmSelectData();
			try
			{
				adapter.SelectCommand=GetFirmListByUserCodeCommand();
				adapter.SelectCommand.Parameters[USERCODE].Value=UserCode;
				adapter.SelectCommand.Parameters[ISADMIN].Value = strIsAdmin;
				// Fills the typed table directly, so its schema from OperateFirmSelectData is used
				// instead of one built from the result.
				adapter.Fill(accs.Tables["UserFirmTable"]);
				return accs;
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}

		//GetFirmListByUserCodeCommand
		private SqlCommand GetFirmListByUserCodeCommand()
		{
			if (GetFirmListCommand == null)
			{
				GetFirmListCommand = AccessBase.CreateSqlCommand("HB_UF_GetFirmListByUserCode", new SqlConnection(this.GetAccConnStr()));
				GetFirmListCommand.CommandType=CommandType.StoredProcedure;
				SqlParameterCollection parameters=GetFirmListCommand.Parameters;
				parameters.Add(new SqlParameter(USERCODE, SqlDbType.NVarChar, 20));
				// NVarChar of size 5, so an admin flag longer than five characters is cut when
				// sent.
				parameters.Add(new SqlParameter(ISADMIN , SqlDbType.NVarChar, 5));

			}
			return GetFirmListCommand;
		}





		/// <summary>
		/// 根据单位用户和认证类型得到单位表
		/// </summary>
		/// <param name="strUserCode"></param>
		/// <param name="strIsAdmin"></param>
		/// <returns></returns>	
		public OperateFirmSelectData GetFirmByUserCode(string strUserCode,string strIsAdmin)
		{
			if(null == this.adapter)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			OperateFirmSelectData accs=new OperateFirmSelectData();
			try
			{
				// Same steps as GetFirmListByUserCode, but it calls HB_UF_GetFirmByUserCode
				// through its own cached command.
				adapter.SelectCommand=GetFirmByUserCodeCommand();
				adapter.SelectCommand.Parameters[USERCODE].Value=strUserCode;
				adapter.SelectCommand.Parameters[ISADMIN].Value = strIsAdmin;
				adapter.Fill(accs.Tables["UserFirmTable"]);
				return accs;
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}

		//GetFirmByUserCodeCommand
		/// <summary>
		/// 根据GetFirmByUserCode的参数得到SqlCommand
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetFirmByUserCodeCommand()
		{
			if (GetFirmCommand == null)
			{
				GetFirmCommand = AccessBase.CreateSqlCommand("HB_UF_GetFirmByUserCode", new SqlConnection(this.GetAccConnStr()));
				GetFirmCommand.CommandType=CommandType.StoredProcedure;
				GetFirmCommand.Parameters.Add(new SqlParameter(USERCODE, SqlDbType.NVarChar, 20));
				GetFirmCommand.Parameters.Add(new SqlParameter(ISADMIN , SqlDbType.NVarChar, 5));
			}
			return GetFirmCommand;
		}



		//调用HB_UF_IsFirmValid存储过程


		/// <summary>
		/// 根据FirmCode判断其是否是合法单位
		/// </summary>
		/// <param name="FirmCode"></param>
		/// <returns></returns>
		public int IsFirmValid(string strUserCode,string FirmCode,string strIsAdmin)
		{
			if(null == this.adapter)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			OperateFirmSelectData accs=new OperateFirmSelectData();
			try
			{
				adapter.SelectCommand=IsFirmValidCommand();
				adapter.SelectCommand.Parameters[USERCODE].Value=strUserCode;
				adapter.SelectCommand.Parameters[FIRMCODE].Value=FirmCode;
				adapter.SelectCommand.Parameters[ISADMIN].Value = strIsAdmin;
				adapter.Fill(accs.Tables["UserFirmTable"]);
				// The output parameter is read after Fill has closed the reader, which is when
				// SqlClient sets output values. If the procedure leaves @Result unset, the value
				// is DBNull and the cast throws.
				return (int)(this.adapter.SelectCommand.Parameters[RESULT].Value);
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}
		private SqlCommand IsFirmValidCommand()
		{
			if(null == FirmValidCommand)
			{
				FirmValidCommand = AccessBase.CreateSqlCommand("HB_UF_IsFirmValid", new SqlConnection(this.GetAccConnStr()));
				FirmValidCommand.CommandType=CommandType.StoredProcedure;
				FirmValidCommand.Parameters.Add(new SqlParameter(USERCODE, SqlDbType.NVarChar, 20));
				FirmValidCommand.Parameters.Add(new SqlParameter(FIRMCODE, SqlDbType.NVarChar, 20));
				FirmValidCommand.Parameters.Add(new SqlParameter(ISADMIN , SqlDbType.NVarChar, 5));
				FirmValidCommand.Parameters.Add(new SqlParameter(RESULT,SqlDbType.Int));
				// @Result is marked as output so the procedure can return the validity code next
				// to any rows it selects.
				FirmValidCommand.Parameters[RESULT].Direction=ParameterDirection.Output;
			}
			return FirmValidCommand;
		}

		/// <summary>
		/// 根据FirmCode得到FirmAbbName
		/// </summary>
		/// <param name="firmCode"></param>
		/// <returns></returns>
		public string GetFirmAbbNameByCode(string firmCode)
		{
			if(null == this.adapter)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			OperateFirmSelectData accs=new OperateFirmSelectData();
			try
			{
				// This is not cached; each call builds a new command and connection, and the
				// command runs as plain text because CommandType is left at its default.
				SqlCommand com=AccessBase.CreateSqlCommand();
				com.Connection = new SqlConnection(GetAccConnStr());
				com.CommandText = "select ccomAbbName from company where ccomcode=@ccomcode";
				com.Parameters.Add("@ccomcode",SqlDbType.NVarChar,20);			
				com.Parameters[0].Value = firmCode;
				com.Connection.Open();
				try
				{
					// Returns null when no company has that code. The inner finally closes the
					// connection even when ExecuteScalar throws.
					return (string)com.ExecuteScalar();
				}
				finally
				{
					com.Connection.Close();
				}
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}

		#endregion

		#region 成员变量
		//获取操作员所关联的单位
		private SqlDataAdapter adapter;
		/// <summary>
		/// Each command field starts null and is set by its builder on first use. It then keeps its
		/// own connection for the life of the instance, which is opened and closed around each
		/// call.
		/// </summary>
		private SqlCommand GetFirmListCommand;//获取操作员所关联的单位信息

		private SqlCommand getUserFirmListCommand;//根据AccID得到单位表
		private SqlCommand GetFirmCommand;//存储过程HB_UF_GetFirmByUserCode
		private SqlCommand SaveUserFirmCommand;//存储过程HB_UF_SaveUserFirm
		private SqlCommand FirmValidCommand;//判断某单位是否属于某用户所管理的单位
		
		#endregion
	}
}
