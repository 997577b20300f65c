/*
 * Saves a sample's user-defined index data, but only when the sample's attribute row shows it is
 * applied. UpdateSampleDefinedIndexData asserts a positive sample ID, asks
 * IsRightUpdateDefineIndexRule, and calls IndexDefineAccess only when the answer is true;
 * otherwise it returns false and writes nothing.
 */
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;
using System.Resources;  
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 自定义指标的设置
	/// </summary>
	public class IndexDefine : RuleBase
	{
		System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public IndexDefine(string AccConnStr):base(AccConnStr)
		{}

		#region UpdateSampleDefinedIndexData
		public bool UpdateSampleDefinedIndexData(int sampleID, string operateType, IndexData data)
		{
			// Sample ID 0 or below fails with the Error.SampleIDIsNullError message.
			ApplicationAssert.CheckCondition(sampleID>0,resMgr.GetString("Error.SampleIDIsNullError"),ApplicationAssert.LineNumber);
			bool result = IsRightUpdateDefineIndexRule(sampleID);
			if(result)
			{
				using(IndexDefineAccess idAccess = new IndexDefineAccess(GetAccConnStr()))
				{
					return idAccess.UpdateSampleDefinedIndexData(sampleID,operateType,data);
				}
			}
			else
			{
				return result;
			}
		}
		
		//检查表样是否被应用
		private bool IsRightUpdateDefineIndexRule(int sampleID)
		{
			SampleAttribData result=new SampleAttribData();
			using(SampleAttribAccess saAccess=new SampleAttribAccess( GetAccConnStr()  ))
			{
				result=saAccess.LoadSampleAttribByID(sampleID);
				// Exactly one attribute row is required; zero rows or two or more rows both mean
				// no update.
				if(result.Tables["SampleAttrib"].Rows.Count!=1)return false;
				string apply=Common.Util.SYDAFENString.ToString(result.Tables["SampleAttrib"].Rows[0]["Apply"]);
				// Only the value "T" in Apply allows the update; "F", an empty value or anything
				// else returns false.
				if(apply!="T")return false;
				return true;
			}

		}
		#endregion
	}
}
