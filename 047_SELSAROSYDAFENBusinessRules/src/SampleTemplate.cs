/*
 * Rules for sample templates, each using a SampleTemplateAccess that is disposed after the call.
 * Renaming and inserting first check that no other template of the firm has the same name, and
 * throw error 3116 if one does. Calls that carry a stamp assert it is non-empty and pass it to the
 * access layer.
 */
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Summary description for SampleTemplate.
	/// </summary>
	public class SampleTemplate:RuleBase
	{
		private System.Resources.ResourceManager resMgr=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		private const int SampleTemplateNameIsSameError=3116;


		public SampleTemplate(string AccConnStr):base(AccConnStr)
		{
		
		}

		///<summary>
		/// 修改表样模板名称
		///</summary>
		public bool UpdateSampleTemplateName(string frimCode,int sampleTemplateID , string templateName ,ref string templateStamp)
		{
			// The assertions fail with resource messages for an empty name, an ID of 0 or below,
			// or an empty stamp.
			SystemFramework.ApplicationAssert.CheckCondition(templateName!="",resMgr.GetString("Error.TemplateNameIsNullError"),SystemFramework.ApplicationAssert.LineNumber);
			SystemFramework.ApplicationAssert.CheckCondition(sampleTemplateID>0,resMgr.GetString("Error.TemplateIDIsNullError"),SystemFramework.ApplicationAssert.LineNumber);
			SystemFramework.ApplicationAssert.CheckCondition(templateStamp!="",resMgr.GetString("Error.TemplateStampIsNullError"),SystemFramework.ApplicationAssert.LineNumber);

			// The ID is passed as a string because that is how JudgeSampleTemplateNameIsOnly
			// compares IDs, which lets the template keep its own name.
			if(JudgeSampleTemplateNameIsOnly(frimCode,Common.Util.SYDAFENString.ToString(sampleTemplateID),templateName)==true)
			{
				using(DataAccess.SampleTemplateAccess rule = new DataAccess.SampleTemplateAccess(GetAccConnStr()))
				{
					// templateStamp is passed by ref, so whatever the access call writes back
					// reaches the caller's variable.
					return rule.UpdateSampleTemplateName(sampleTemplateID ,templateName ,ref templateStamp );
				}
			}
			return false;

		}

		///<summary>
		/// 修改表样模板单元格的内容
		///</summary>
		public bool UpdateSampleTemplateCellContent(int sampleTemplateID ,string cellContent ,ref string templateStamp)
		{
			SystemFramework.ApplicationAssert.CheckCondition(sampleTemplateID>0,resMgr.GetString("Error.TemplateIDIsNullError"),SystemFramework.ApplicationAssert.LineNumber);
			SystemFramework.ApplicationAssert.CheckCondition(templateStamp!="",resMgr.GetString("Error.TemplateStampIsNullError"),SystemFramework.ApplicationAssert.LineNumber);
			using(DataAccess.SampleTemplateAccess rule = new DataAccess.SampleTemplateAccess(GetAccConnStr()))
			{
				return rule.UpdateSampleTemplateCellContent(sampleTemplateID ,cellContent ,ref templateStamp );
			}
		}

		///<summary>
		/// 插入表样模板记录
		///</summary>
		public bool InsertSampleTemplate(SampleTemplateData data)
		{
			SystemFramework.ApplicationAssert.CheckCondition(data!=null,resMgr.GetString("Error.InsertSampleTemplateDataIsNull"),SystemFramework.ApplicationAssert.LineNumber);
			System.Data.DataTable dt =  data.Tables["SampleTemplate"];
			// Name and firm are taken from the first row of the SampleTemplate table only.
			string firmCode = Common.Util.SYDAFENString.ToString(dt.Rows[0]["FirmCode"]);
			string templateName = Common.Util.SYDAFENString.ToString(dt.Rows[0]["TName"]);
			// Passing an empty ID string means any existing template with this name and firm
			// counts as a clash.
			if(JudgeSampleTemplateNameIsOnly(firmCode,"",templateName)==true)
			{
				using(DataAccess.SampleTemplateAccess rule = new DataAccess.SampleTemplateAccess(GetAccConnStr()))
				{
					return rule.InsertSampleTemplate(data);
				}
			}
			return false;
		}

		///<summary>
		/// 根据ID删除表样模板
		///</summary>
		public bool DeleteSampleTemplateByID(int sampleTemplateID , string templateStamp)
		{
			SystemFramework.ApplicationAssert.CheckCondition(sampleTemplateID>0,resMgr.GetString("Error.TemplateIDIsNullError"),SystemFramework.ApplicationAssert.LineNumber);
			SystemFramework.ApplicationAssert.CheckCondition(templateStamp!="",resMgr.GetString("Error.TemplateStampIsNullError"),SystemFramework.ApplicationAssert.LineNumber);
			using(DataAccess.SampleTemplateAccess rule = new DataAccess.SampleTemplateAccess(GetAccConnStr()))
			{
				return rule.DeleteSampleTemplateByID(sampleTemplateID , templateStamp );
			}
		}

		///<summary>
		/// 判断整理后的表样名称和工作区的编码是否唯一
		///</summary>
		private bool JudgeSampleTemplateNameIsOnly(string firmCode ,string sampleTemplateID , string templateName)
		{
			SampleTemplateData data = new SampleTemplateData();
			using(DataAccess.SampleTemplateAccess rule = new DataAccess.SampleTemplateAccess(GetAccConnStr()))
			{
				data = rule.GetSampleTemplateDataByNameAndFirmCode(firmCode,templateName);			
			}
			System.Data.DataTable dt = data.Tables["SampleTemplate"];
			// Only the first returned row is compared. A match whose SampleTemplateID string
			// differs from the passed ID throws 3116, for example when renaming template 5 to a
			// name held by template 8. No match, or a match on the same ID, returns true.
			if (dt.Rows.Count != 0 && Common.Util.SYDAFENString.ToString(dt.Rows[0]["SampleTemplateID"]) != sampleTemplateID)
			{
				SystemFramework.UserException.CommonException e = new SystemFramework.UserException.CommonException();
				e.FindErrorByNumber(
					SampleTemplateNameIsSameError);		
				throw e;
			}
			return true;
		}
		
	}
}
