/*
 * Thin business layer over PrivateDbAccess for creating, registering, updating, deleting and
 * testing private databases. Each method passes its arguments through unchanged and returns the
 * access layer's result. Most methods open the access object in a using block so it is disposed
 * before returning. PrivateDbAlreadyHaveException, PrivateDbDeleteException and
 * DbConnectionException are caught separately but rethrown in the same way as any other exception.
 */
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	public class PrivateDb:RuleBase
	{

		#region constructor
		public PrivateDb(string accConnStr) : base(accConnStr)
		{

		}
		
		#endregion
		#region create private database

		public bool CreatePrivateDb(string computer,string instance,string dbName,string dbUser,string pwd)
		{
			try
			{
				using(PrivateDbAccess prvDb=new PrivateDbAccess(GetAccConnStr()))
				{
					// The arguments go to the access layer without checks; all error handling here
					// consists of rethrowing.
					return prvDb.CreatePrivateDb(computer,instance,dbName,dbUser,pwd);
				}
			}
			catch(PrivateDbAlreadyHaveException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}
		
		
		#endregion

		
		#region 数据库管理
		public bool Insert(string dbRegisterCode,string computer,string instance,string dbName,string dbUser,string pwd,string memo)
		{
			try
			{
				using(PrivateDbAccess dbAccess=new PrivateDbAccess(GetAccConnStr()))
				{
					// dbRegisterCode and memo are passed on together with the connection details.
					// A PrivateDbAlreadyHaveException from the access layer reaches the caller as
					// the same exception object.
					return dbAccess.InsertPrivateDb(dbRegisterCode,computer,instance,dbName,dbUser,pwd,memo);
				}
			}
			catch(PrivateDbAlreadyHaveException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

		public bool Update(int  privateDbID ,string dbRegisterCode, string computer, string instance,string dbName,string dbUser,string pwd,string memo)
		{
			try
			{
				using(PrivateDbAccess dbAccess=new PrivateDbAccess(GetAccConnStr()))
				{
					// privateDbID is passed first, followed by the same fields that Insert takes.
					return dbAccess.UpdatePrivateDb(privateDbID ,dbRegisterCode, computer, instance,dbName,dbUser,pwd,memo);
				}
			}
			catch(PrivateDbAlreadyHaveException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

		public bool Delete(int privateDbID)
		{
			try
			{
				using(PrivateDbAccess dbAccess=new PrivateDbAccess(GetAccConnStr()))
				{
					// The result of DeletePrivateDb is returned, and a PrivateDbDeleteException
					// propagates to the caller.
					return dbAccess.DeletePrivateDb(privateDbID);
				}
			}
			catch(PrivateDbDeleteException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}
		
		#endregion

		#region 通用
		public bool TestConnString(string svrName,string instName,string dbName,string user,string pwd,bool encrypted)
		{
			try
			{
				using(PrivateDbAccess dbAccess=new PrivateDbAccess(GetAccConnStr()))
				{
					// encrypted is forwarded as given, so the access layer decides how pwd is
					// interpreted.
					return dbAccess.TestConnString(svrName,instName,dbName,user,pwd,encrypted);
				}
			}
			catch(DbConnectionException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

		public PrivateDbData GetPrivateDBByFirmCode(string strFirmCode)
		{
			try
			{
				using(PrivateDbAccess db=new PrivateDbAccess(GetAccConnStr()))
				{
					// The lookup is by firm code, and any exception from the access layer
					// propagates to the caller.
					return db.GetPrivateDBByFirmCode(strFirmCode);
				}
			}
			catch(DbConnectionException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			
		}
		
		#endregion
		

		/// <summary>
		///  保存数据库时，根据连接信息测试是否适合版本
		/// </summary>
		/// <param name="svrName"></param>
		/// <param name="instName"></param>
		/// <param name="dbName"></param>
		/// <param name="user"></param>
		/// <param name="pwd"></param>
		/// <param name="encrypted"></param>
		/// <returns></returns>
		public bool TestDBVersion(string svrName,string instName,string dbName,string user,string pwd,bool encrypted)
		{
			try
			{
                // The access object is created inline for this single call, and its boolean answer
                // is returned as true or false.
                if (new PrivateDbAccess(GetAccConnStr()).TestDBVersion(svrName, instName, dbName, user, pwd, encrypted))
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

	}
}
