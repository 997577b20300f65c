/*
 * Provides the facade for registering, creating, testing and deleting private databases, and for
 * reading their registrations. Reads use a PrivateDbAccess object that a using block disposes,
 * while changes and connection checks go through the PrivateDb business-rule object built from the
 * same account connection string. Update and Insert encrypt the password with EnDecryptStrings
 * before handing it on. CreatesPrivateDb and the two test methods pass the password as received,
 * and the test methods also pass an encrypted flag. The catch blocks rethrow the same exception
 * object, so callers receive the exception types raised below, such as DbConnectionException,
 * PrivateDbAlreadyHaveException and PrivateDbDeleteException.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	public class PrivateDbSystem:SystemBase
	{
		public PrivateDbSystem(string accConnStr):base(accConnStr){}

		#region 取得所有私有库
		/// <summary>取得所有私有库</summary>
		/// <returns>PrivateDbData</returns>
		public PrivateDbData GetPrivateDbList()
		{		
			try
			{
				using(PrivateDbAccess privateDbAccess=new PrivateDbAccess(GetAccConnStr()))
				{
					// Returns the access layer's full list; no filtering happens at this level.
					return  privateDbAccess.GetAll();	
				}
			}			
			catch(Exception e)
			{
				throw e;				
			}
		}
		#endregion
		#region 查询私有库详细信息
		/// <summary>
		/// 获取私有库详细信息
		/// </summary>
		/// <param name="privateDbID">privateDbID</param>
		/// <returns>DataSet</returns>
		public DataSet GetPrivateDbByID(int privateDbID)
		{				
			try
			{
				using(PrivateDbAccess privateDbAccess=new PrivateDbAccess(GetAccConnStr()))
				{
					return privateDbAccess.GetPrivateDbByID(privateDbID);
				}
			}			
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion	
		#region 取得指定数据库下的会计主体
		/// <summary>
		/// 取得指定数据库下的会计主体
		/// </summary>
		/// <param name="privateDbCode"></param>
		/// <returns>DataSet</returns>
		public DataSet GetDBFirmsByDBCode(string privateDbCode)
		{
			try
			{
				using(PrivateDbAccess privateDbAccess=new PrivateDbAccess(GetAccConnStr()))
				{
					return privateDbAccess.GetDBFirmsByDBCode(privateDbCode);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}		
		#endregion
		#region 获取公司所在数据库
		/// <summary>
		/// 获取公司所在数据库
		/// </summary>
		/// <returns>PrivateDbData</returns>
		public PrivateDbData GetPrivateDBByFirmCode(string strFirmCode)
		{
			try
			{
				using(PrivateDbAccess privateDbAccess=new PrivateDbAccess(GetAccConnStr()))
				{
					return privateDbAccess.GetPrivateDBByFirmCode(strFirmCode);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion		
		#region 修改私有库登记
		/// <summary>
		/// 修改私有库登记
		/// </summary>
		/// <param name="privateDbID"></param>
		/// <param name="dbRegisterCode"></param>
		/// <param name="computer"></param>
		/// <param name="instance"></param>
		/// <param name="dbName"></param>
		/// <param name="dbUser"></param>
		/// <param name="pwd"></param>
		/// <param name="memo"></param>
		/// <returns></returns>
		public bool UpdatePrivateDb
			(int privateDbID,
			string dbRegisterCode,
			string computer,
			string instance,
			string dbName,
			string dbUser,
			string pwd,
			string memo)
		{
			try
			{
				// The plain password is replaced by its encrypted form first, so Update receives
				// only the encrypted value.
				pwd = new EnDecryptStrings().EncryptString(pwd);
				return new PrivateDb(GetAccConnStr()).Update(privateDbID, dbRegisterCode, computer ,instance, dbName, dbUser, pwd, memo);
			}
			catch(PrivateDbAlreadyHaveException e)
			{
				throw e;
			}
			catch(Exception e)
			{
				throw e;
			}
			
		}
		#endregion
		#region 新建数据库
		/// <summary>
		/// 新建数据库
		/// </summary>
		/// <returns></returns>
		public bool CreatesPrivateDb(string computer,string instance,string dbName,string dbUser,string pwd)
		{
			try
			{
				// Unlike Insert and Update, this passes the password to CreatePrivateDb
				// unencrypted; the rule's boolean maps one to one onto the return value.
				if (new PrivateDb(GetAccConnStr()).CreatePrivateDb(computer,instance,dbName,dbUser, pwd))
					return true;
				return false;
			}
			catch(DbConnectionException e)
			{
				throw e;
			}
			catch(PrivateDbAlreadyHaveException e)
			{
				throw e;
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion
		#region 插入私有库信息
		/// <summary>
		/// 插入私有库信息
		/// </summary>
		/// <param name="dbRegisterCode"></param>
		/// <param name="computer"></param>
		/// <param name="instance"></param>
		/// <param name="dbName"></param>
		/// <param name="user"></param>
		/// <param name="password"></param>
		/// <param name="memo"></param>
		/// <returns></returns>
		public bool Insert(string dbRegisterCode,string computer,string instance,string dbName,string user,string password,string memo)
		{
			try
			{
				// Encrypted the same way as in UpdatePrivateDb before the registration is
				// inserted; a duplicate registration reaches the caller as the rethrown
				// PrivateDbAlreadyHaveException.
				password = new EnDecryptStrings().EncryptString(password);
				if (new PrivateDb(GetAccConnStr()).Insert(dbRegisterCode,computer,instance,dbName,user,password,memo))
					return true;
				return false;

			}
			catch(DbConnectionException e)
			{
				throw e;
			}
			catch(PrivateDbAlreadyHaveException e)
			{
				throw e;
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion
		#region 删除私有库
		/// <summary>
		/// 删除私有库
		/// </summary>
		/// <param name="privateDbID"></param>
		/// <returns></returns>
		public bool DeletePrivateDb(int privateDbID)
		{
			try
			{
				// A failed delete can come back either as false or as PrivateDbDeleteException,
				// and both outcomes are passed through to the caller.
				if (new PrivateDb(GetAccConnStr()).Delete(privateDbID))
					return true;
				return false;

			}
			catch(PrivateDbDeleteException e)
			{
				throw e;
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion
		#region 连接测试
		/// <summary>
		/// 连接测试
		/// </summary>
		/// <param name="svrName"></param>
		/// <param name="instName"></param>
		/// <param name="dbName"></param>
		/// <param name="user"></param>
		/// <param name="pwd"></param>
		/// <returns></returns>
		public bool TestConnString(string svrName,string instName,string dbName,string user,string pwd, bool encrypted)
		{
			try
			{
				// The encrypted flag is forwarded as given; this method does not encrypt or
				// decrypt pwd itself.
				if (new PrivateDb(GetAccConnStr()).TestConnString(svrName,instName,dbName,user, 
                    pwd, encrypted))
					return true;
				return false;
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion
		#region 版本兼容性测试
		/// <summary>
		/// 版本兼容性测试
		/// </summary>
		/// <param name="svrName"></param>
		/// <param name="instName"></param>
		/// <param name="dbName"></param>
		/// <param name="user"></param>
		/// <param name="pwd"></param>
		/// <returns></returns>
		public bool TestDBVersion(string svrName,string instName,string dbName,string user,string pwd, bool encrypted)
		{
			try
			{
				// Handles its arguments the same way as TestConnString; only the rule method
				// called differs.
				if (new PrivateDb(GetAccConnStr()).TestDBVersion(svrName, instName, dbName, user, 
                    pwd, encrypted))
					return true;
				return false;
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion

		/// <summary>
		/// Forwards the server, database name and credentials directly to PrivateDbAccess. Unlike
		/// the reads above, this access object is not wrapped in using, and no password encryption
		/// is applied here.
		/// </summary>
		public bool BuildFirmSortBFromPrivateDB(string dbName, string svr, string user, string pwd)
		{
			PrivateDbAccess access = new PrivateDbAccess(GetAccConnStr());
			return access.BuildFirmSortBFromPrivateDB(dbName, svr, user, pwd);
		}
	}
}
