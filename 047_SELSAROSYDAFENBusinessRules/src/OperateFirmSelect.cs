/*
 * Checks whether a user may switch to a firm and saves the choice. JudgeFirmValid gets an
 * invalid-type code from OperateFirmSelectAccess.IsFirmValid; with showErr true it turns codes 1,
 * 2 and 3 into CommonExceptions, and with showErr false it returns the raw code. SaveUserFirm
 * calls it with showErr true, so the save runs only when no exception was thrown.
 */
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 选择单位操作规则
	/// </summary>
	public class OperateFirmSelect : RuleBase
	{
		#region 错误
		/// <summary>
		/// 125, 126 and 127 match IsFirmValid codes 1, 2 and 3, as mapped in JudgeFirmValid.
		/// </summary>
		private const int ERROR_FIRMDEL = 125;
		private const int ERROR_FIRMSEAL = 126;
		private const int ERROR_FIRMPOWER = 127;
		#endregion

		#region 构造函数
		public OperateFirmSelect(string AccConnStr):base(AccConnStr)
		{}
		#endregion
		#region 公共方法

		/// <summary>
		/// 用户选择新单位时保存选择
		/// </summary>
		/// <param name="strUserCode"></param>
		/// <param name="FirmCode"></param>
		/// <param name="strIsAdmin"></param>
		/// <returns></returns>
		public bool SaveUserFirm(string strUserCode,string FirmCode, string strIsAdmin)
		{
			/// 判断域值是否有效
			JudgeFirmValid(strUserCode,FirmCode,strIsAdmin,true);
			// Reached only when JudgeFirmValid threw nothing; its return value is not used.
			using(OperateFirmSelectAccess ofsAccess=new OperateFirmSelectAccess(GetAccConnStr()))
			{
				return ofsAccess.SaveUserFirm(strUserCode,FirmCode);
			}
		}
		/// <summary>
		/// 判断域是否有效
		/// </summary>
		/// <param name="strUserCode"></param>
		/// <param name="FirmCode"></param>
		/// <param name="strIsAdmin"></param>
		/// <param name="showErr">是否显示错误提示</param>
		/// <returns></returns>
		public int JudgeFirmValid(string strUserCode, string FirmCode, string strIsAdmin, bool showErr)
		{
			using(OperateFirmSelectAccess ofsAccess=new OperateFirmSelectAccess(GetAccConnStr()))
			{
				// The user code, firm code and admin flag all go to the access layer, which
				// decides the code.
				int iInvalidType=ofsAccess.IsFirmValid(strUserCode,FirmCode,strIsAdmin);
				if(showErr)
				{
					// Example: code 2 throws ERROR_FIRMSEAL; any code other than 1, 2 or 3, such
					// as 0, returns 0.
					if(iInvalidType==1)
					{
						CommonException ex = new CommonException();
						ex.FindErrorByNumber(ERROR_FIRMDEL); 
						throw ex;
					}
					else if(iInvalidType==2)
					{
						CommonException ex = new CommonException();
						ex.FindErrorByNumber(ERROR_FIRMSEAL);
						throw ex;
					}
					else if(iInvalidType==3)
					{
						CommonException ex = new CommonException();
						ex.FindErrorByNumber(ERROR_FIRMPOWER);
						throw ex;
					}else 
					{
						return 0;
					}
				}
				else
				{
					// With showErr false no exception is thrown, and the caller must read the raw
					// code itself.
					return iInvalidType;
				}
			}
			
		}
		#endregion
	}
}
