/*
 * Reads and replaces rows of the company table, in which each firm has a four-character code. One
 * SqlDataAdapter, whose first result set maps to a table named Company, is shared by the methods.
 * Loads give it a fresh stored-procedure command on its own connection, while the insert and the
 * child lookup use cached text commands on the shared conn. InsertCompany empties the table and
 * inserts the dataset's rows inside one transaction on conn. Dispose sets adapter to null, and the
 * public methods test that field and throw when it is null.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 对企业表的操作
	/// </summary>
	public class CompanyAccess:IDisposable
	{
		#region 常量，ＳｑｌＣｏｍｍａｎｄ，ｓｑｌＰａｒａｍｅｔｅｒ等

		/// <summary>
		/// Parameter names. FIRM_CODE is shared by the insert, the lookup by code and the child
		/// query.
		/// </summary>
		private const string FIRM_CODE="@cComCode";
		private const string FIRM_SIMPLE_NAME="@cComAbbName";
		private const string FIRM_ALL_NAME="@cComName";
		private const string FIRMCODE_LIST="@FirmCodeList";

		/// <summary>
		/// insertCommand and getChildCommand are built on first use and then reused. loadCommand is
		/// replaced on every GetLoadCommand call.
		/// </summary>
		private SqlCommand insertCommand;
		private SqlCommand getChildCommand;
		private SqlCommand loadCommand;

		/// <summary>
		/// The adapter is shared by every method, and each method swaps its SelectCommand or
		/// InsertCommand before using it.
		/// </summary>
		private SqlDataAdapter adapter;

		private SqlConnection conn;
		private string AccConnStr;


		#endregion
		#region 构造与析构函数

		/// <summary>
		/// conn is created here but not opened. A malformed connection string makes the
		/// SqlConnection constructor throw, and that exception is rethrown to the caller.
		/// </summary>
		public CompanyAccess(string AccConnStr)
		{
			this.AccConnStr=AccConnStr;
		
			adapter=new SqlDataAdapter();
			adapter.TableMappings.Add("Table","Company");

			try
			{
				conn = new SqlConnection(AccConnStr);
			}
			catch(Exception m)
			{
				throw m;
			}
		}

		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}
		/// <summary>
		/// Only the disposing path releases anything: first the connection and command of the
		/// latest select, then the adapter, then conn. Setting adapter to null is what lets later
		/// calls detect disposal.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!disposing)return;

			if(null!=adapter)
			{
				if(null!=adapter.SelectCommand)
				{
					if(null!=adapter.SelectCommand.Connection)
					{
						adapter.SelectCommand.Connection.Dispose();
					}
					adapter.SelectCommand.Dispose();
				}
				adapter.Dispose();
				adapter=null;
			}
			conn.Dispose();
		}

		#endregion

		#region 获取三个command
		/// <summary>
		/// Each load gets a new command with its own connection, so loads never run on conn. Fill
		/// opens that connection and closes it again if it found it closed.
		/// </summary>
		private SqlCommand GetLoadCommand(string commandText)
		{
			loadCommand=new SqlCommand();
			loadCommand.CommandText=commandText;
			loadCommand.CommandType=CommandType.StoredProcedure;
			loadCommand.Connection=new SqlConnection(AccConnStr);

			return loadCommand;
		}


		/// <summary>
		/// Built once against conn. Each parameter's SourceColumn names a column of the Company
		/// table, so adapter.Update binds that row's values for every row it inserts.
		/// </summary>
		private SqlCommand GetInsertCommand()
		{
			if(insertCommand==null)
			{
				//设置sql语句
				insertCommand=new SqlCommand("insert into company (cComCode,cComAbbName,cComName) values(@cComCode,@cComAbbName,@cComName)",conn);
				//设置sql语句种
				insertCommand.CommandType=CommandType.Text;
				//设置commnad的参数
				SqlParameterCollection cols=insertCommand.Parameters;
				cols.Add(new SqlParameter(FIRM_CODE,SqlDbType.VarChar,20));
				cols.Add(new SqlParameter(FIRM_SIMPLE_NAME,SqlDbType.VarChar,20));
				cols.Add(new SqlParameter(FIRM_ALL_NAME,SqlDbType.VarChar,20));
				//将各个参数绑定到sqldataAdapter中DataSet中的相应的列
				cols[FIRM_CODE].SourceColumn="cComCode";
				cols[FIRM_SIMPLE_NAME].SourceColumn="cComAbbName";
				cols[FIRM_ALL_NAME].SourceColumn="cComName";
				
			}
			return insertCommand;
		}

		#endregion

		#region 保存企业
		/// <summary>
		/// 将企业信息写入数据库
		/// </summary>
		/// <param name="ciData">企业信息数据对象</param>
		/// <returns>成功返回true,否则抛出异常</returns>
		public bool InsertCompany(FirmData ciData)
		{
			if(null==adapter)
			{
				CommonException e=new CommonException();
				throw e;
			}
			SqlTransaction trans=null;
			try
			{
				conn.Open();
				// The whole register is replaced. Every row is deleted and then the Added rows in
				// ciData are inserted in one transaction. A failure rolls it back and conn is
				// closed.
				trans=conn.BeginTransaction();
				//设置sql语句
				string sql="delete from company";
				//设置sql语句种
				SqlCommand cmd=new SqlCommand(sql,conn);
				cmd.Transaction=trans;
				int m_result=cmd.ExecuteNonQuery();

				// Update runs insertCommand for each Added row of the Company table. The command
				// must be enlisted in trans, because conn already has a pending local transaction.
				adapter.InsertCommand=GetInsertCommand();
				adapter.InsertCommand.Transaction=trans;
				adapter.Update(ciData,"Company");
				trans.Commit();
				conn.Close();
			}
			catch(Exception m)
			{
				// The rollback runs only if the transaction was started and is still live. Its
				// Connection becomes null after a commit or a rollback.
				if(trans!=null && trans.Connection!=null)
					trans.Rollback();
				throw m;
			}
			finally
			{
				conn.Close();
			}
			// On row errors, only the first error row of Company is cleared and false is returned,
			// and the changes are not accepted.
			if(ciData.HasErrors)
			{
				ciData.Tables["Company"].GetErrors()[0].ClearErrors();
				return false;
			}
			else
			{
				// Marks the inserted rows Unchanged, so a later Update on the same dataset does
				// not insert them again.
				ciData.AcceptChanges();
				return true;
			}
		}
		#endregion


		#region 删除企业
		/// <summary>
		/// 删除除0001以外的所有企业
		/// </summary>
		/// <returns>成功返回true</returns>
		private bool DeleteCompany()
		{
			// Removes every firm except code 0001. It runs on conn, which must already be open.
			string sql="delete from company where ccomcode<>'0001'";
			SqlCommand cmd=new SqlCommand(sql,conn);
			int result=cmd.ExecuteNonQuery();
			return true;
		}
		#endregion

		#region 取得企业信息

		#region 取得本企业对象
		public FirmData GetFirmByCode(string cComCode)
		{
			FirmData cifdata;

			if(null==adapter)
			{
				throw new System.ObjectDisposedException(this.GetType().FullName);
			}
			cifdata=new FirmData();
			try
			{
				// GetLoadCommand returns a command with an empty parameter list each time, so the
				// one code parameter, declared as four characters, is added once per call.
				adapter.SelectCommand=GetLoadCommand("HB_FM_GetFirmByCode");
				SqlParameter param=new SqlParameter(FIRM_CODE,SqlDbType.VarChar,4);
				adapter.SelectCommand.Parameters.Add(param);
				adapter.SelectCommand.Parameters[FIRM_CODE].Value=cComCode;
				adapter.Fill(cifdata);
				return cifdata;
			}
			catch(Exception m)
			{
				if(ConnectionState.Closed!=adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
				throw m;
			}
			finally
			{
				if(ConnectionState.Closed!=adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion

		#region 取得所有企业对象
		/// <summary>
		/// 取得系统中所有企业信息
		/// </summary>
		/// <returns>系统中所有企业信息的对象</returns>
		public FirmData GetAllFirms()
		{
			FirmData cifdata=new FirmData();
			if(null==adapter)
			{
				throw new System.ObjectDisposedException(this.GetType().FullName);
			}
			try
			{
				// Differs from GetAllFirmsIncludeSealed only in the stored procedure it names.
				adapter.SelectCommand=GetLoadCommand("HB_FM_GetAllFirms");
				adapter.Fill(cifdata);
				return cifdata;
			}
			catch(Exception m)
			{
				throw m;
			}
			finally
			{
				if(ConnectionState.Closed!=adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion
        /// <summary>
        /// 取得所有企业，包括封存的企业
        /// </summary>
        /// <returns></returns>
        public FirmData GetAllFirmsIncludeSealed()
        {
            FirmData cifdata = new FirmData();
            if (null == adapter)
            {
                throw new System.ObjectDisposedException(this.GetType().FullName);
            }
            try
            {
                adapter.SelectCommand = GetLoadCommand("HB_FM_GetAllFirmsIncludeSealed");
                adapter.Fill(cifdata);
                return cifdata;
            }
            catch (Exception m)
            {
                throw m;
            }
            finally
            {
                if (ConnectionState.Closed != adapter.SelectCommand.Connection.State)
                {
                    adapter.SelectCommand.Connection.Close();
                }
            }
        }

		#region 取得企业的某个级别的所有子级机构

		#region 获取command
		private SqlCommand GetChildCommand()
		{
			if(getChildCommand==null)
			{
				getChildCommand=new SqlCommand("select * from company where ccomcode like @cComCodeLike and ccomcode<>@cComCode",conn);
				getChildCommand.CommandType=CommandType.Text;
				//设置commnad的参数
				SqlParameterCollection cols=getChildCommand.Parameters;
				cols.Add(new SqlParameter("@cComCodeLike",SqlDbType.VarChar,20));
				cols.Add(new SqlParameter(FIRM_CODE,SqlDbType.VarChar,20));
			}
			return getChildCommand;
		}
		#endregion
		/// <summary>
		/// 获取企业的某个级别的所有子级机构
		/// </summary>
		/// <param name="firmCode">企业代码</param>
		/// <returns>一个包含各企业信息的数据集</returns>
		public FirmData GetChildFirm(string firmCode)
		{
			FirmData fd;
			//得到匹配的字符串
			StringBuilder sb;
			// 0001 is searched as 0000, so the pattern becomes _000. That matches codes such as
			// 1000 and 9000, and the <> condition drops 0000. A null firmCode throws
			// NullReferenceException here.
			if(firmCode.Equals("0001"))
				firmCode="0000";
			fd=new FirmData();
			// Only the first '0' becomes the single-character wildcard '_'. For 1200 the pattern
			// is 12_0, which returns 1210 to 1290 and leaves out 1200. A code without '0' is a
			// firm of the last level, which has no child firms.
			if(firmCode.IndexOf("0",0)<0)
				return fd;
			sb=new StringBuilder(firmCode,4);
			sb.Replace('0','_',firmCode.IndexOf("0",0),1);//替换为匹配的字符
		
			if(null==adapter)
			{
				throw new System.ApplicationException();
			}
			try
			{
				
				adapter.SelectCommand=GetChildCommand();
				adapter.SelectCommand.Parameters[FIRM_CODE].Value=firmCode;
				adapter.SelectCommand.Parameters["@cComCodeLike"].Value=sb.ToString();
				// Fills fd's Company table directly, so the adapter's table mapping is not used
				// for this query.
				adapter.Fill(fd.Tables["Company"]);
				return fd;
			}
			catch(Exception m)
			{
				throw m;
			}
		}
		#endregion
		#endregion
	}
}
