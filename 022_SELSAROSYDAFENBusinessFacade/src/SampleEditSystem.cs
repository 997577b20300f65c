/*
 * Reads and writes sample editing data. The reads cover consolidation sample lists, sheet
 * attributes, edit data, cell content and timestamps; the writes cover edit data, stamps and cell
 * content. Each read opens a SampleEditAccess or SampleAttribAccess on the SystemBase connection
 * string for one call and disposes it. Each write builds a SampleEdit business-rules object and
 * delegates to it. Before either edit-data update, GetSampleFormulaRightType recomputes the FType
 * column of every SampleFormula row from its Content, so the stored type follows the formula text
 * whatever the caller sent.
 */
using System.Data;
using System.Resources;

using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework;

namespace  SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// SampleEditSystem
	/// </summary>
	public class SampleEditSystem : SystemBase
	{
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		public SampleEditSystem(string AccConnStr):base(AccConnStr)
		{}

		/// <summary>
		/// 业务系统: 根据编制单位名称以获得能够进行合并的底稿列表
		/// </summary>
		public SampleAttribData GetCanConsolidationSampleList(string FirmCode)
		{
			using(SampleAttribAccess objAccess = new SampleAttribAccess(GetAccConnStr()))
			{
				// Finds the samples available for consolidation by firm code, using
				// SampleAttribAccess rather than SampleEditAccess.
				return objAccess.GetCanConsolidationSampleList(FirmCode);
			}
		}

		/// <summary>
		/// 业务系统: 查找要进行抵消处理的合并报表附表
		/// </summary>
		public SampleEditData GetConsolidationSampleSheetAttributeData(string sampleID)
		{
			using(SampleEditAccess objAccess = new SampleEditAccess(GetAccConnStr()))
			{
				// Here the sample ID is a string, while the other methods take an int.
				return objAccess.GetConsolidationSampleSheetAttributeData(sampleID);
			}
		}

		/// <summary>
		///业务系统:取得要修改的底稿数据
		/// </summary>
		public SampleEditData GetSampleEditData(int SampleAttribID)
		{
			using(SampleEditAccess objAccess = new SampleEditAccess(GetAccConnStr()))
			{
				return objAccess.GetSampleEditData(SampleAttribID);
			}
		}

		/// <summary>
		///业务系统: 根据附表的序号，获得被包露工作表的附表
		/// </summary>
		public SampleEditData GetSampleSheetAttribDataBySOrder(int SampleAttribID)
		{
			using(SampleEditAccess objAccess = new SampleEditAccess(GetAccConnStr()))
			{
				return objAccess.GetSampleSheetAttribDataBySOrder(SampleAttribID);
			}
		}

		/// <summary>
		/// 业务系统：根据sampleid，取得已经抵销处理过的附表的名称
		/// </summary>
		public string GetApplyedSampleSheetAttribNames(int SampleAttribID)
		{
			using(SampleEditAccess objAccess = new SampleEditAccess(GetAccConnStr()))
			{
				return objAccess.GetApplyedSampleSheetAttribNames(SampleAttribID);
			}
		}
		/// <summary>
		/// 业务系统: 更新底稿数据
		/// </summary>
		public void UpdateSampleEditData(int SampleAttribID, SampleEditData data)
		{
			// FType is refreshed before the rules layer sees the data. Without this step, the
			// update would store whatever FType values the caller supplied.
			data = GetSampleFormulaRightType(data);
			SampleEdit objSampleEdit = new SampleEdit(GetAccConnStr());
			objSampleEdit.UpdateSampleEditData(SampleAttribID, data);
		}

		/// <summary>
		/// 业务系统: 对追加附表的底稿更新底稿数据
		/// </summary>
		public void UpdateSampleEditDataForAppendSheet(int SampleAttribID, SampleEditData data)
		{
			// The same FType refresh runs for sheets appended to an existing sample.
			data = GetSampleFormulaRightType(data);
			SampleEdit objSampleEdit = new SampleEdit(GetAccConnStr());
			objSampleEdit.UpdateSampleEditDataForAppendSheet(SampleAttribID, data);
		}

		/// <summary>
		/// 业务系统: 表样数据签章
		/// </summary>
		public void SampleApply(int SampleAttribID, string SampleStamp)
		{
			SampleEdit objSampleEdit = new SampleEdit(GetAccConnStr());
			objSampleEdit.SampleApply(SampleAttribID, SampleStamp);			
		}

		/// <summary>
		///业务系统:更新sampleattrib表的sheetcell和sheetcelltimestamp两个字段
		/// </summary>
		public void UpdateSampleCellData(int sampleID, string cellContent,ref string timeStamp)
		{
			SampleEdit objSampleEdit = new SampleEdit(GetAccConnStr());
			// timeStamp is passed by ref, so the caller's variable ends up holding whatever value
			// SampleEdit leaves in it.
			objSampleEdit.UpdateSampleCellData(sampleID, cellContent, ref timeStamp);
		}
		
        /// <summary>
		/// 业务系统: 根据SampleAttribID，取得Sampleattrib表内的SHEETCELL和SHEETCELLTIMESTAMP的字段
		/// </summary>
		public SampleEditData GetSampleCellAndTimeStampByID(int SampleAttribID)
		{
			using(SampleEditAccess objAccess = new SampleEditAccess(GetAccConnStr()))
			{
				return objAccess.GetSampleCellAndTimeStampByID(SampleAttribID);
			}
		}

		/// <summary>
		/// Mutates sData in place and returns the same instance. A SampleFormula table is required,
		/// since a missing one makes dt null and dt.Rows throw; an empty table leaves the set
		/// unchanged.
		/// </summary>
		private SampleEditData GetSampleFormulaRightType(SampleEditData sData)
		{
			string strRight, FType;
			DataTable dt = sData.Tables["SampleFormula"];
			for(int i = 0; i < dt.Rows.Count ;i ++)
			{
				// Content is read through SYDAFENString.ToString and not cast directly.
				strRight = SYDAFENString.ToString(dt.Rows[i]["Content"]);
				// GetFuncType derives the type from the formula text, and the result replaces that
				// row's FType.
				FType = CommonFunction.GetFuncType(strRight);
				dt.Rows[i]["FType"] = FType;
			}
			
			return sData;
		}
		
	}
}
