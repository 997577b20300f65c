/*
 * Drives budget form auditing for an organization. It reads audit information, audits and cancels
 * audits for single or batched forms, records audit comments, and stores, loads and deletes
 * uploaded files per version, form and organization. Each call opens its own MakingAuditingRules
 * or MakingAuditingAccess in a using block, so that object is disposed before the method returns.
 * On failure, the boolean methods copy the rules' ShareString into the facade's ShareString so the
 * caller can read the reason. Most string methods return "True" on success, "Err:" plus the cause
 * for application errors, and the bare message for other exceptions.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml.Serialization;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 预算填报审核
	/// </summary>
	public class MakingAuditingFacade : FacadeBase
	{
		/// <summary>
		/// Starts true and changes only when BatchAuditing fails, taking the rules' PassCheck.
		/// Nothing resets it, so later calls on the same instance still see that value.
		/// </summary>
		private bool _PassCheck = true;
		public MakingAuditingFacade(LoginData objLogin):base(objLogin){}

		/// <summary>
		/// 取得集团审核信息（结构、数据、审核状态、审核意见）
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <returns></returns>
		public Array GetGroupAuditingInfo(string versionCode, string formCode)
		{
			string organCode = "";
			// The organization is not passed in; it is the caller's own organ, resolved through
			// OrganFacade.
			organCode = (new OrganFacade(GetLoginData())).GetOwnerOrgan().OrganCode;
			using(MakingAuditingAccess access = new MakingAuditingAccess(GetLoginData()))
			{
				// The final argument is true here and false in GetAuditingInfo, which takes its
				// organ code from the caller.
				return access.GetAuditingInfo(versionCode, formCode, organCode, true);
			}
		}

		/// <summary>
		/// 取得填报审核信息（结构、数据、审核状态、审核意见）
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <returns></returns>
		public Array GetAuditingInfo(string versionCode, string formCode, string organCode)
		{
			using(MakingAuditingAccess access = new MakingAuditingAccess(GetLoginData()))
			{
				return access.GetAuditingInfo(versionCode, formCode, organCode, false);
			}
		}
		
		/// <summary>
		/// 审核
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public bool AuditingBudget(string versionCode, string formCode, string organCode, string timeStamp, string auditor)
		{
			using(MakingAuditingRules rules = new MakingAuditingRules(GetLoginData()))
			{
				//审核条件检查
				if(!rules.AuditingCheck(versionCode, formCode, organCode))
				{
					ShareString=rules.ShareString;
					return false;
				}
				//审核
				if(!rules.AuditingPass(versionCode, formCode, organCode, timeStamp, auditor))
				{
					ShareString=rules.ShareString;
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 审核意见
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="idea"></param>
		/// <returns></returns>
		public bool AuditingIdea(string versionCode, string formCode, string organCode, string idea, string timeStamp)
		{
			using(MakingAuditingRules rules = new MakingAuditingRules(GetLoginData()))
			{
				if(!rules.AuditingIdea(versionCode, formCode, organCode, idea, timeStamp))
				{
					// The reason is copied inside the using block, before the rules object is
					// disposed.
					ShareString=rules.ShareString;
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 取消审核
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="timeStamp"></param>
		/// <returns></returns>
		public string CancelAuditing(string versionCode, string formCode, string organCode, string timeStamp)
		{

            //加入报表处理单据权限控制
            string str = "BM040204";
            // The task code defaults to BM040204 and becomes BM030204 for adjustment forms. The
            // finally block frees whichever code str holds, even when ApplyTask refused it or
            // GetForm threw before the switch.
            try
            {
                  FormFacade ffac = new FormFacade(GetLoginData());
                if (ffac.GetForm(formCode).Type == BGEnum.FormType.AdjustForm)
                    str = "BM030204";

                LoginData LD = GetLoginData();

                // If the task cannot be applied, the method returns at once with the login's error
                // text and never touches the rules.
                if (!LD.ApplyTask(str))
                    return "Err:" + LD.TaskErrDescript;
                


                using (MakingAuditingRules rules = new MakingAuditingRules(GetLoginData()))
                {
                    //取消审核条件检查
                    if (!rules.CancelAuditingCheck(versionCode, formCode, organCode))
                    {
                        return "Err:" + rules.ShareString;
                    }
                    //取消审核
                    if (!rules.CancelAuditing(versionCode, formCode, organCode, timeStamp))
                    {
                        return "Err:" + rules.ShareString;
                    }
                }
                // bool.ToString gives "True", so callers compare against that text. Failures start
                // with "Err:", except non-application exceptions, which return the bare message.
                return true.ToString();
            }
            catch (AppException ex)
            {
                return "Err:" + ex.ErrorCause;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                //报表处理单据权限控制
                GetLoginData().FreeTask(str);
            }
		}

		/// <summary>
		/// 取得该方案下的单据列表
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public DataTable GetBatchAuditingList(string versionCode, string organCode)
		{
			using(MakingAuditingRules rules = new MakingAuditingRules(GetLoginData()))
			{
				return rules.GetBatchAuditingList(versionCode, organCode);
			}
		}

		/// <summary>
		/// 取得该方案下可以批量取消审核的单据列表
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public DataTable GetBatchCancelAuditingList(string versionCode, string organCode)
		{
			using(MakingAuditingRules rules = new MakingAuditingRules(GetLoginData()))
			{
				return rules.GetBatchCancelAuditingList(versionCode, organCode);
			}
		}
		/// <summary>
		/// 批量审核
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCodeList"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public bool BatchAuditing(string versionCode, ArrayList formCodeList, string organCode, string auditor)
		{
			using(MakingAuditingRules rules = new MakingAuditingRules(GetLoginData()))
			{
				if(!rules.BatchAuditing(versionCode, formCodeList, organCode, auditor))
				{
					_PassCheck = rules.PassCheck;
					ShareString=rules.ShareString;
					return false;
				}
				// The rules' ShareString is copied on success too, so it can carry text even when
				// the whole batch passed.
				ShareString=rules.ShareString;
			}
			return true;
		}


		/// <summary>
		/// 批量取消审核
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCodeList"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public bool BatchCancelAuditing(string versionCode, ArrayList formCodeList, string organCode)
		{

			using(MakingAuditingRules rules = new MakingAuditingRules(GetLoginData()))
			{
				if(!rules.BatchCancelAuditing(versionCode, formCodeList, organCode))
				{
					ShareString=rules.ShareString;
					return false;
				}
				ShareString=rules.ShareString;
			}
			return true;
		}


		/// <summary>
		/// 保存单位上传文件
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="strCellBase64"></param>
		/// <returns></returns>
		public string BgFormDataFileSave(string versionCode, string formCode, string organCode, string strCellBase64)
		{
			try
			{
				using(MakingAuditingAccess access = new MakingAuditingAccess(GetLoginData()))
				{
					// Malformed base64 makes Convert.FromBase64String throw FormatException, which
					// the general catch returns as its message. A false save returns the access
					// object's ShareString without the "Err:" prefix.
					if(access.AuditingFileSave(versionCode, formCode, organCode, Convert.FromBase64String(strCellBase64)))
					{
						return true.ToString();
					}
					else
					{
						return access.ShareString;
					}
				}
			}
			catch (AppException amex)
			{
				return "Err:" + amex.ErrorCause;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// 加载单位上传文件
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public string BgFormDataFileLoad(string versionCode, string formCode, string organCode, string date)
		{
			try
			{
				using(MakingAuditingAccess access = new MakingAuditingAccess(GetLoginData()))
				{
					byte[] bs = access.AuditingFileLoad(versionCode, formCode, organCode, date);
					// A null result gives an empty string, and an empty byte array also encodes to
					// an empty string, so both cases come back the same way.
					if(bs == null)
					{
						return string.Empty;
					}
					return Convert.ToBase64String(bs);
				}
			}
			catch (AppException amex)
			{
				return "Err:" + amex.ErrorCause;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// 删除上传文档
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="dateList"></param>
		/// <returns></returns>
		public string BgFormDataFileDel(string versionCode, string formCode, string organCode, string dateList)
		{
			try
			{
				using(MakingAuditingAccess access = new MakingAuditingAccess(GetLoginData()))
				{
					// dateList is handed to the access layer as a single string.
					if(access.BgFormDataFileDel(versionCode, formCode, organCode, dateList))
					{
						return true.ToString();
					}
					else
					{
						return access.ShareString;
					}
				}
			}
			catch (AppException amex)
			{
				return "Err:" + amex.ErrorCause;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// 取得上传文档日期
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public DataSet BgFormDataFileDate(string versionCode, string formCode, string organCode)
		{
			// There is no catch here, so access errors reach the caller instead of being turned
			// into a string.
			using(MakingAuditingAccess access = new MakingAuditingAccess(GetLoginData()))
			{
				return access.BgFormDataFileDate(versionCode, formCode, organCode);
			}
		}

		/// <summary>
		/// 取得批量审核结果
		/// </summary>
		public bool PassCheck
		{
			get{return _PassCheck;}
		}
	}
}
