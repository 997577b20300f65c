/*
 * Exposes operating-firm selection to callers as a thin facade over the account database named by
 * the connection string held in SystemBase. Lookups go through an OperateFirmSelectAccess object
 * that each method creates and disposes inside a using block. Saving a user's firm and validating
 * a firm go through the OperateFirmSelect business-rule object instead. GetUserFirmList is the
 * only method that reads the connection string itself, pulling an account code and number out of
 * the database name before it queries.
 */
using System;
using System.Data;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	public class OperateFirmSelectSystem:SystemBase 
	{
		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public OperateFirmSelectSystem(string AccConnStr):base(AccConnStr){}		

		/// <summary>
		/// 根据用户编码取得操作公司
		/// </summary>
		/// <param name="strUserCode">用户编码</param>
		/// <param name="strIsAdmin">是管理员标志</param>
		/// <returns></returns>
		public OperateFirmSelectData GetFirmListByUserCode(string strUserCode,string strIsAdmin)
		{
			using(OperateFirmSelectAccess operateFirmSelect = new OperateFirmSelectAccess(GetAccConnStr()))
			{
				return operateFirmSelect.GetFirmListByUserCode(strUserCode,strIsAdmin);
			}
		}

		/// <summary>
		/// 根据用户编码取得当前用户所在的公司
		/// </summary>
		/// <param name="strUserCode">用户编码</param>
		/// <param name="strIsAdmin">是管理员标志</param>
		/// <returns></returns>
		public OperateFirmSelectData GetFirmByUserCode(string strUserCode,string strIsAdmin)
		{
			using(OperateFirmSelectAccess operateFirmSelect = new OperateFirmSelectAccess(GetAccConnStr()))
			{
				return operateFirmSelect.GetFirmByUserCode(strUserCode,strIsAdmin);
			}
		}			

		/// <summary>
		/// 向数据库插入操作公司
		/// </summary>
		/// <param name="strUserCode">用户编码</param>
		/// <param name="FirmCode">操作公司编码</param>
		/// <param name="strIsAdmin">管理员标志</param>
		/// <returns>true,false</returns>
		public bool SaveUserFirm(string strUserCode,string FirmCode,string strIsAdmin)
		{
			// Unlike the lookups, this business-rule object is created without a using block, and
			// its boolean result is returned unchanged.
			OperateFirmSelect operateFirmSelect = new OperateFirmSelect(GetAccConnStr());

			return operateFirmSelect.SaveUserFirm(strUserCode,FirmCode,strIsAdmin);
		}

		/// <summary>
		/// 判断操作公司是否为用户的操作公司
		/// </summary>
		/// <param name="strUserCode">用户编码</param>
		/// <param name="FirmCode">公司编码</param>
		/// <param name="strIsAdmin">管理员标志</param>
		/// <returns></returns>
		public int JudgeFirmValid(string strUserCode,string FirmCode,string strIsAdmin,bool  showErr)
		{
			OperateFirmSelect operateFirmSelect = new OperateFirmSelect(GetAccConnStr());

			// showErr is forwarded as given, and the integer result comes straight from
			// OperateFirmSelect.JudgeFirmValid.
			return operateFirmSelect.JudgeFirmValid(strUserCode,FirmCode,strIsAdmin, showErr);
		}

		/// <summary>
		/// 根据当前连接的账套取得用户公司列表
		/// </summary>
		/// <returns></returns>
		public DataSet GetUserFirmList()
		{
			string connString = this.GetAccConnStr().ToUpper();
			// Takes the 8 characters that follow "UFDATA_" in the upper-cased string; for example,
			// "...UFDATA_AB1_1234..." gives "AB1_1234". The string is expected to hold that marker
			// followed by at least 8 characters.
			string strCID = connString.Substring(connString.IndexOf("UFDATA_") + 7, 8);

			using(OperateFirmSelectAccess operateFirmSelect = new OperateFirmSelectAccess(GetAccConnStr()))
			{
				// The part after the underscore is parsed with int.Parse, which throws
				// FormatException if it is not numeric, and the part before it is passed as a
				// string; "AB1_1234" becomes 1234 and "AB1".
				return operateFirmSelect.GetUserFirmList(int.Parse(strCID.Split('_')[1]), strCID.Split('_')[0]);
			}
		}

		/// <summary>
		/// 根据公司编码取得公司简称
		/// </summary>
		/// <param name="firmCode"></param>
		/// <returns></returns>
		public string GetFirmAbbNameByCode(string firmCode)
		{
			using(OperateFirmSelectAccess operateFirmSelect = new OperateFirmSelectAccess(GetAccConnStr()))
			{
				return operateFirmSelect.GetFirmAbbNameByCode(firmCode);
			}
		}
	}
}
