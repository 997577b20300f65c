/*
 * Reads and writes purchase records through stored procedures, all on one SqlConnection built from
 * the account connection string. Each method builds a new command into the shared sqlCommand
 * field, and the readers also build a new sqlDataAdapter, so one instance serves one call at a
 * time. Write and scalar methods open the connection themselves, while Fill opens it for the
 * readers; catch and finally blocks close it again. Failures inside the try blocks become a
 * CommonException looked up by a per-operation number. The number 4100 is raised when a fetch by
 * ID finds no row or an update or delete changes none.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Resources;

using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.DataAccess
{
	public class PurchaseAccess : AccessBase
	{
		//定义变量
		private const string FirmID = "@ComCode";
		private const string PurchaseID = "@PurchaseID";
		private const string PurchaseDate = "@PurchaseDate";
		private const string mCapitalization = "@mCapitalization";
		private const string mCapital = "@mCapital";
		private const string mSurplus = "@mSurplus";
		private const string mAllot = "@mAllot";
		private const string State = "@State";
		private const string TimeStamp = "@TimeStamp";
		/// <summary>
		/// The single connection every command in this class runs on; it is opened per call and
		/// closed before the method returns.
		/// </summary>
		private SqlConnection connection;
		private SqlDataAdapter sqlDataAdapter;
		private SqlCommand sqlCommand;
		private DateTime AccessStamp;

		private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		//类构造函数
		public PurchaseAccess(string AccConnStr)
			: base(AccConnStr)
		{
			connection = new SqlConnection(AccConnStr);
		}

		//属性Stamp的实现
		public DateTime Stamp
		{
			get { return AccessStamp; }//get访问器
			set { AccessStamp = value; }//set访问器
		}

		//根据公司编码得到购销数据列表
		public PurchaseData GetPurchase(string FirmCode, int pageNo, int LineNumPerPage)
		{
			PurchaseData p = new PurchaseData();//购销实例化

			// A fresh command replaces the shared field on each call, so the close checks below
			// act on the connection through the command made by this call.
			sqlCommand = CreateSqlCommand("[HB_TZ_GetPurchase]", connection);//调用存储过程
			sqlCommand.CommandType = CommandType.StoredProcedure ;

			sqlDataAdapter = new SqlDataAdapter();
			sqlDataAdapter.SelectCommand = sqlCommand ;

			sqlCommand.Parameters.Add (FirmID, FirmCode);
			
			try
			{
				//当pageNO,LineNumPerPage都为-1时为控件填充所有购销记录
				if (pageNo == -1 || LineNumPerPage == -1)
					sqlDataAdapter.Fill(p.Tables["PurchaseInfo"]);
				else//正常情况时按条数分配记录
				{
					try
					{
						// The start record is LineNumPerPage*pageNo, so pageNo counts from zero:
						// page 2 at 10 lines skips 20 rows and fills rows 21 to 30 into
						// PurchaseInfo.
						sqlDataAdapter.Fill(p, LineNumPerPage*pageNo, LineNumPerPage, "PurchaseInfo");				
					}
					catch(Exception dbErr) 
					{
						// If a paged fill fails, the error is passed on and reported as error
						// 3510.
						throw;
					}
				}
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3510);
				throw e;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
			}
			return p;//返回购销数据列表
		}

		//根据PurchaseID得到当前记录信息
		public PurchaseData GetPurchaseByPurchaseID(int PurchaseID)
		{
			PurchaseData p = new PurchaseData();

			sqlCommand = CreateSqlCommand("[HB_TZ_GetPurchaseByPurchaseID]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;
			sqlCommand.Parameters.Add (PurchaseAccess.PurchaseID, PurchaseID);

			sqlDataAdapter = new SqlDataAdapter();
			sqlDataAdapter.SelectCommand = sqlCommand ;

			try
			{
				sqlDataAdapter.Fill(p.Tables["PurchaseInfo"]);
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3511);
				throw e;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				// This check sits in finally, so it also runs after a failed fill. If the table is
				// empty then, the 4100 exception thrown here replaces the 3511 one from the catch.
				if(p.Tables["PurchaseInfo"].Rows.Count == 0)
				{
					CommonException e = new CommonException ();
					e.FindErrorByNumber(4100);
					throw e;
				}
			}
			return p;
		}

		//将购销数据添加到购销数据库
		public void AddPurchase(ArrayList paramList)
		{
			// paramList holds the firm code at index 0, the date at 1 and four amounts at 2 to 5.
			// These conversions run before the try, so a bad amount or short list surfaces as the
			// raw conversion or index exception, not as 3512.
			sqlCommand = CreateSqlCommand("[HB_TZ_AddPurchase]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;
			sqlCommand.Parameters.Add (FirmID, paramList[0].ToString());					
			sqlCommand.Parameters.Add (PurchaseDate, paramList[1]);					
			sqlCommand.Parameters.Add (mCapitalization, Convert.ToDecimal(paramList[2]));					
			sqlCommand.Parameters.Add (mCapital, Convert.ToDecimal(paramList[3]));					
			sqlCommand.Parameters.Add (mSurplus, Convert.ToDecimal(paramList[4]));					
			sqlCommand.Parameters.Add (mAllot, Convert.ToDecimal(paramList[5]));
			
			try
			{
				// ExecuteNonQuery needs an open connection, which Fill would otherwise supply, so
				// the write methods open it themselves.
				connection.Open();
				int i = sqlCommand.ExecuteNonQuery();
				connection.Close();
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3512);
				throw e  ;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
			}
		}

		//引用已增加的数据
		public void ApplyPurchase(int nPurchaseID)
		{			
			sqlCommand = CreateSqlCommand("[HB_TZ_Apply]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;
			sqlCommand.Parameters.Add(PurchaseID, nPurchaseID);
		
			try
			{
				connection.Open();
				int i = sqlCommand.ExecuteNonQuery();
				connection.Close();
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3513);
				throw e  ;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
			}
		}

		//修改购销基本信息
		public void ModifyPurchase(ArrayList paramList)
		{
			// Index 0 is the purchase ID and indexes 1 to 5 match AddPurchase. Index 6 is the
			// row's timestamp as text, passed with the new values.
			sqlCommand = CreateSqlCommand("[HB_TZ_Update]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;
			sqlCommand.Parameters.Add (PurchaseID, Convert.ToInt32(paramList[0]));					
			sqlCommand.Parameters.Add (PurchaseDate, paramList[1]);					
			sqlCommand.Parameters.Add ( mCapitalization,Convert.ToDecimal(paramList[2]));					
			sqlCommand.Parameters.Add ( mCapital, Convert.ToDecimal(paramList[3]));					
			sqlCommand.Parameters.Add ( mSurplus, Convert.ToDecimal(paramList[4]));					
			sqlCommand.Parameters.Add (mAllot, Convert.ToDecimal(paramList[5]));
			sqlCommand.Parameters.Add (TimeStamp, paramList[6].ToString()); 
		
			int result = 0;

			try
			{
				connection.Open();
				result = sqlCommand.ExecuteNonQuery();
				connection.Close();
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3514);
				throw e; 
			}
			finally
			{
				// result is checked before the close. Zero affected rows throws 4100, and so does
				// any failure caught above, because result stays 0 there. That replaces the
				// catch's 3514, and the catch has already closed the connection in that case.
				if(result == 0)
				{
					CommonException e = new CommonException();
					e.FindErrorByNumber(4100);
					throw e;
				}
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
			}
		}

		//购销里删除所指定的记录
		public void DelPurchase(int nPurchaseID)
		{	
			sqlCommand = CreateSqlCommand("[HB_TZ_Delete]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;
			sqlCommand.Parameters.Add(PurchaseID, nPurchaseID);

			int result = 0;

			try
			{
				connection.Open();
				result = sqlCommand.ExecuteNonQuery();
				connection.Close();
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3515);
				throw e  ;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				// Zero deleted rows raise 4100. After a failure, the catch's 3515 is replaced by
				// 4100 here, because result never left 0.
				if(result == 0)
				{
					CommonException e = new CommonException();
					e.FindErrorByNumber(4100);
					throw e;
				}		
			}
		}

		//得到购销记录总数
		public int GetPurchaseCount(string FirmCode)
		{			
			sqlCommand = CreateSqlCommand("[HB_TZ_GetCount]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;
			sqlCommand.Parameters.Add (FirmID, FirmCode);
			int count = -1;

			try
			{
				connection.Open();
				// The procedure must return an int. The starting value of -1 is never returned,
				// since any failure throws 3516 instead.
				count = (int)sqlCommand.ExecuteScalar() ;
				connection.Close();
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3516);
				throw e  ;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
			}
			return count; //返回购销记录总数
		}

		//根据单位FirmCode取得单位名称。在添加及编辑购销记录时使用。
		public string GetFirmName(string FirmCode)
		{
			// An empty code returns an empty name without a query. A null code fails on Length
			// before the try and is not turned into a CommonException.
			if(FirmCode.Length==0)
				return "";
			sqlCommand = CreateSqlCommand("[HB_FM_GetFirmByCode]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;
			// The parameter is declared Int while FirmCode is a string, so the code must convert
			// to an integer at execution. A non-numeric code fails and is reported as 3511.
			SqlParameter param1 = new SqlParameter ( "@cComCode", SqlDbType.Int);
			sqlCommand.Parameters.Add(param1);
			sqlCommand.Parameters["@cComCode"].Value=FirmCode;
			string s="";
			try
			{
				connection.Open();
				SqlDataReader reader=sqlCommand.ExecuteReader();
				// When no row matches, GetString throws and the caller gets 3511; only the first
				// row's FirmName is read.
				reader.Read();
				s=reader.GetString(reader.GetOrdinal("FirmName"));
				reader.Close();
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3511);
				throw e  ;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
			}
			return s;
		}

		//判断当前单位的购销记录中是否存在相同的日期记录
		public bool GetSameDate(string FirmCode, DateTime PurchaseDate)
		{
			sqlCommand = CreateSqlCommand("[HB_TZ_GetSameDate]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;
			sqlCommand.Parameters.Add (FirmID, FirmCode);
			sqlCommand.Parameters.Add(PurchaseAccess.PurchaseDate, PurchaseDate);
		
			int count = -1;

			try
			{
				connection.Open();
				count = (int)sqlCommand.ExecuteScalar();
				connection.Close();
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3517);
				throw e  ;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
			}
			// True when the procedure counts at least one record for this firm on this date.
			if (count > 0)//如果购销记录中存已经在相同的记录,则返回true
				return true;
			else //反馈false
				return false;
		}

		//得到最近一条购销记录
		public PurchaseData GetRecentPurchase()
		{
			PurchaseData p = new PurchaseData();

			// No firm code or ID is passed, so which record comes back rests entirely on the
			// procedure. A failure reuses error 3510 from GetPurchase.
			sqlCommand = CreateSqlCommand("[HB_TZ_GetRecentPurchase]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;

			sqlDataAdapter = new SqlDataAdapter();
			sqlDataAdapter.SelectCommand = sqlCommand ;

			try
			{
				sqlDataAdapter.Fill(p.Tables["PurchaseInfo"]);
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3510);
				throw e;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
			}
			return p;
		}

		//得到最近一条购销记录的前一条记录
		public PurchaseData GetForepartPurchase()
		{
			PurchaseData p = new PurchaseData();

			sqlCommand = CreateSqlCommand("[HB_TZ_GetForepartPurchase]", connection);
			sqlCommand.CommandType = CommandType.StoredProcedure ;

			sqlDataAdapter = new SqlDataAdapter();
			sqlDataAdapter.SelectCommand = sqlCommand ;

			try
			{
				// An empty result is returned as an empty PurchaseInfo table rather than raising
				// 4100, unlike GetPurchaseByPurchaseID.
				sqlDataAdapter.Fill(p.Tables["PurchaseInfo"]);
			}
			catch
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
				CommonException e = new CommonException();
				e.FindErrorByNumber(3510);
				throw e;
			}
			finally
			{
				if (ConnectionState.Closed != sqlCommand.Connection.State)
				{
					sqlCommand.Connection.Close();
				}
			}
			return p;
		}
	}
}
