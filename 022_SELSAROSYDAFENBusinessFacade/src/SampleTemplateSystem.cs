/*
 * Handles sample templates for a firm: listing, lookup, renaming, saving cell content, inserting
 * and deleting. Each public method first checks its inputs with ApplicationAssert.CheckCondition,
 * taking the message text from the shared resource manager. Reads then open a SampleTemplateAccess
 * in a using block, while writes call a new SampleTemplate business rule object. The paged list
 * uses a page size read from the system parameters once in the constructor. The paged list and the
 * ID lookup also run an integer round-trip check and throw a CommonException filled from the
 * AbnormalError number when that check fails.
 */
using System.Data;
using System.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// 模板样表子系统
	/// </summary>
	public class SampleTemplateSystem:SystemBase
	{
	    /// <summary>
	    /// Shared resource manager, used here only to look up the message texts passed to the input
	    /// checks.
	    /// </summary>
	    private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		/// <summary>
		/// Error number handed to CommonException.FindErrorByNumber when the integer check fails.
		/// </summary>
		private const long AbnormalError = 3000;
        /// <summary>
        /// Page size cached at construction and passed with each paged list request.
        /// </summary>
        int nLineNumPerPage;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="AccConnStr">账套Connection字符串</param>
		public SampleTemplateSystem(string AccConnStr):base(AccConnStr)
		{
            SYDAFENSysParaSystem system = new SYDAFENSysParaSystem(GetAccConnStr());
            nLineNumPerPage = system.LineNumPerPage;
		}

		/// <summary>
		/// 得到指定名称模版列表
		/// </summary>
		/// <param name="firmCode">机构编码</param>
		/// <returns>模版列表</returns>
		public SampleTemplateData GetSampleTemplateList(string firmCode,ref int rowCount, int pageNo)
		{
		
			// This comparison rejects only the empty string.
			ApplicationAssert.CheckCondition(firmCode!="",resMgr.GetString("Error.FirmCodeIsNullError"),ApplicationAssert.LineNumber);
			// pageNo is already an int, so this check tests the round-trip of its string form
			// through SYDAFENString.
			bool isPageNo = Common.Util.SYDAFENString.IsInt(Common.Util.SYDAFENString.ToString(pageNo));
			SampleTemplateData smplTemplateData = new SampleTemplateData();
			// If the check fails, no query is made and the CommonException set up from
			// AbnormalError is thrown instead.
			if(isPageNo)
			{
				using (SampleTemplateAccess access = new SampleTemplateAccess(GetAccConnStr()))
				{
                    // The page number goes to the access layer together with the cached page size;
                    // rowCount is passed by ref so the access layer can return the total.
                    smplTemplateData = access.GetSampleTemplateList(firmCode, ref rowCount, pageNo, nLineNumPerPage);
					return smplTemplateData;
				}
			}
			else
			{
				CommonException ex = new CommonException();
				ex.FindErrorByNumber(AbnormalError);
				throw ex;
			}	   
		}
		
		/// <summary>
		/// 得到某机构的所有模版表列表
		/// </summary>
		/// <param name="firmCode">机构编码</param>
		/// <returns>模版列表</returns>
		public SampleTemplateData GetAllSampleTemplateByFirmCode(string firmCode)
		{
			// Same firm code check as the paged list, but with no paging and no integer
			// round-trip.
			ApplicationAssert.CheckCondition(firmCode!="",resMgr.GetString("Error.FirmCodeIsNullError"),ApplicationAssert.LineNumber);
			SampleTemplateData smplTemplateData = new SampleTemplateData();
			using (SampleTemplateAccess access = new SampleTemplateAccess(GetAccConnStr()))
			{
				smplTemplateData = access.GetAllSampleTemplateByFirmCode(firmCode);
				return smplTemplateData;
			}
		}

		/// <summary>
		/// 得到指定ID模版列表
		/// </summary>
		/// <param name="sampleTemplateID">模版ID</param>
		/// <returns>模版列表</returns>
		public SampleTemplateData GetSampleTemplateDataByID(int sampleTemplateID)
		{
		
			// IDs of zero or below fail this check before any database work.
			ApplicationAssert.CheckCondition(sampleTemplateID>0,resMgr.GetString("Error.TemplateIDIsNullError"),ApplicationAssert.LineNumber);			
			// Same string round-trip test as in GetSampleTemplateList, applied here to the ID.
			bool isPageNo = Common.Util.SYDAFENString.IsInt(Common.Util.SYDAFENString.ToString(sampleTemplateID));
			SampleTemplateData smplTemplateData = new SampleTemplateData();
			if(isPageNo)
			{
				using (SampleTemplateAccess access = new SampleTemplateAccess(GetAccConnStr()))
				{
					smplTemplateData  = access.GetSampleTemplateDataByID(sampleTemplateID);
				    return smplTemplateData;
				}
			}
			else
			{
				CommonException ex = new CommonException();
				ex.FindErrorByNumber(AbnormalError);
				throw ex;
			}	   
		}
		
 		/// <summary>
		/// 修改指定模版名称
		/// </summary>
		/// <param name="firmCode">机构编码</param>
		/// <param name="sampleTemplateID">样表编码</param>
		/// <param name="templateName">样表名称</param>
		/// <param name="templateStamp">样表模版时间戳</param>
		/// <returns>true成功，false失败</returns>
		public bool UpdateSampleTemplateName(string firmCode, int sampleTemplateID, string templateName, ref string templateStamp)
		{
			// Name, ID and time stamp are checked in this order before the rename; firmCode itself
			// is not checked here.
			ApplicationAssert.CheckCondition(templateName!="",resMgr.GetString("Error.TemplateNameIsNullError"),ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(sampleTemplateID>0,resMgr.GetString("Error.TemplateIDIsNullError"),ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(templateStamp!="",resMgr.GetString("Error.TemplateStampIsNullError"),ApplicationAssert.LineNumber);
            // templateStamp is passed by ref, so the business rule can write a new stamp back into
            // the caller's variable.
            return new SampleTemplate(GetAccConnStr()).UpdateSampleTemplateName(firmCode, sampleTemplateID, templateName, ref templateStamp);
		}
		
 		/// <summary>
		/// 修改指定模版单元格内容信息（保存当前模版）
		/// </summary>
		/// <param name="sampleTemplateID">模版编码</param>
		/// <param name="cellContent">单元格内容</param>
		/// <param name="templateStamp">样表模版时间戳</param>
		/// <returns>true成功，false失败</returns>
		public bool UpdateSampleTemplateCellContent(int sampleTemplateID, string cellContent, ref string templateStamp)
		{
			ApplicationAssert.CheckCondition(sampleTemplateID>0,resMgr.GetString("Error.TemplateIDIsNullError"),ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(templateStamp!="",resMgr.GetString("Error.TemplateStampIsNullError"),ApplicationAssert.LineNumber);
            // Cell content is not checked, so an empty string goes through to the business rule;
            // the stamp is passed by ref as in the rename.
            return new SampleTemplate(GetAccConnStr()).UpdateSampleTemplateCellContent(sampleTemplateID, cellContent, ref templateStamp);
		}
	
 		/// <summary>
		/// 增加模版
		/// </summary>
		/// <param name="data">要增加模版内容对象</param>
		/// <returns>true成功，false失败</returns>
		public bool InsertSampleTemplate(SampleTemplateData data)
		{
			// Only a null data object is rejected here; its contents are left to the business
			// rule.
			ApplicationAssert.CheckCondition(data!=null,resMgr.GetString("Error.InsertSampleTemplateDataIsNull"),ApplicationAssert.LineNumber);
            return new SampleTemplate(GetAccConnStr()).InsertSampleTemplate(data);
		}
		
		
 		/// <summary>
		/// 删除模板记录
		/// </summary>
		/// <param name="sampleTemplateID">模板编码</param>
		/// <param name="templateStamp">样表模版时间戳</param>
		/// <returns>true成功，false失败</returns>
		public bool DeleteSampleTemplateByID(int sampleTemplateID, string templateStamp)
		{
			ApplicationAssert.CheckCondition(sampleTemplateID>0,resMgr.GetString("Error.TemplateIDIsNullError"),ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(templateStamp!="",resMgr.GetString("Error.TemplateStampIsNullError"),ApplicationAssert.LineNumber);			
            // Here the stamp is passed by value, so nothing is written back to the caller.
            return new SampleTemplate(GetAccConnStr()).DeleteSampleTemplateByID(sampleTemplateID, templateStamp);
		}
	}
}
