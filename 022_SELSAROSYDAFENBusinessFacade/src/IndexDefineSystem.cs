/*
 * Serves index definitions for samples: two reads keyed by sample ID and operation type, one read
 * by a list of sheet IDs, and one update. The sample-ID methods pass sampleID > 0 to
 * ApplicationAssert and run the integer check. When the check passes, they open an
 * IndexDefineAccess in a using block; otherwise they throw a CommonException filled from
 * AbnormalError. The update goes through the IndexDefine business-rules object rather than the
 * access layer.
 */
using System.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;
namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// IndexDefineSystem
	/// </summary>
	public class IndexDefineSystem : SystemBase
	{
		/// <summary>
		/// Error number used to fill the CommonException thrown when the integer check fails.
		/// </summary>
		private const long AbnormalError = 3000L;
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		public IndexDefineSystem(string AccConnStr)
            :base(AccConnStr)
		{
		}
		/// <summary>
		/// 指标定义系统:根据sampleID,查询已定义指标的数据
		/// </summary>
		public IndexData GetDefinedIndexDataBySampleID(int sampleID,string oprateType)
		{
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),ApplicationAssert.LineNumber);
			bool ok = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			//验证传入的指标ID,是否为数字型
			IndexData indexData = new IndexData();
			if(ok)
			{
				using(IndexDefineAccess indexAccess = new IndexDefineAccess(GetAccConnStr()))
				{
					// oprateType is forwarded exactly as given and is not checked here.
					indexData = indexAccess.GetDefinedIndexDataBySampleID(sampleID,oprateType);
				}
				return indexData;
			}
			else
			{
				CommonException exe = new CommonException();
				exe.FindErrorByNumber(AbnormalError);
				throw exe;
			}
		}
		/// <summary>
		/// 根据sampleID,查询模版定义所需要的指标数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="opreteType"></param>
		/// <returns></returns>
		public IndexData GetDefineIndexNeedDataBySampleID(int sampleID,string opreteType)
		{
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),ApplicationAssert.LineNumber);
			bool ok = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			//验证传入的指标ID,是否为数字型
			IndexData indexData = new IndexData();
			if(ok)
			{
				using(IndexDefineAccess indexAccess = new IndexDefineAccess(GetAccConnStr()))
				{
					indexData = indexAccess.GetDefineIndexNeedDataBySampleID(sampleID,opreteType);
				}
				return indexData;
			}
			else
			{
				CommonException exe = new CommonException();
				exe.FindErrorByNumber(AbnormalError);
				throw exe;
			}
		}
		/// <summary>
		/// 指标系统取数:根据sheetID数组取定义指标的数据列表，主要用于向模版导入数据时使用
		/// </summary>
		/// <returns>被定义过的指标信息列表</returns>
		public IndexData GetDefinedIndexDataBySheetIDList(string[] sheetIDArray)
		{
			// No assert or integer check happens here. The sheet ID array goes straight to
			// GetDefinedIndexDataBySheetIDList, so null or empty arrays are handled only by the
			// access layer.
			IndexData indexData = new IndexData();
			using(IndexDefineAccess indexAccess = new IndexDefineAccess(GetAccConnStr()))
			{
				indexData = indexAccess.GetDefinedIndexDataBySheetIDList(sheetIDArray);
				return indexData;
			}
		}
		/// <summary>
		/// 指标定义系统:为表样设置已定义的指标数据,并更新Excel数据
		/// </summary>
		public bool UpdateSampleDefinedIndexData(int sampleID,string operateType,IndexData data)
		{
			// Only sampleID is asserted; data is passed on without a null check.
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),ApplicationAssert.LineNumber);
			bool ok = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			//验证传入的指标ID,是否为数字型
			if(ok)
			{
				IndexDefine indexFacade = new IndexDefine(GetAccConnStr());
				// ok is reused to carry the rules-layer result, which becomes the return value.
				// The throw branch never reaches the return.
				ok = indexFacade.UpdateSampleDefinedIndexData(sampleID,operateType,data);
			}
			else
			{
				CommonException exe = new CommonException();
				exe.FindErrorByNumber(AbnormalError);
				throw exe;
			}
			return ok;
		}
	}
}
