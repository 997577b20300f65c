/*
 * Serves draft-definition data for a sample: five reads keyed by sample ID and one update. All
 * five reads follow one pattern. They pass sampleID > 0 to ApplicationAssert with a localized
 * message from resMgr, run the integer check, open an access object inside a using block on the
 * connection string kept by SystemBase, and build the return value from its result. When the
 * integer check fails, every method, the update included, fills a CommonException from
 * AbnormalError and throws it instead of returning. The update goes to the DefineDraft
 * business-rules object rather than to a data-access class.
 */
using System.Resources;

using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace  SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// DefineDraftSystem Business System.
	/// </summary>
	public class DefineDraftSystem : SystemBase
	{
		/// <summary>
		/// Error number passed to CommonException.FindErrorByNumber in each failure branch of this
		/// class.
		/// </summary>
		private const long AbnormalError = 3000L;
		/// <summary>
		/// Supplies the localized assert messages, looked up by key such as
		/// Error.SampleIDIsNullError.
		/// </summary>
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		/// <summary>
		/// The connection string is stored by SystemBase and read back through GetAccConnStr each
		/// time an access or rules object is created.
		/// </summary>
		public DefineDraftSystem(string AccConnStr): base(AccConnStr)
		{}
		/// <summary>
		/// Reports whether any draft is already defined for the sample. It returns true when the
		/// DraftDefine table from GetHasDefinedDraftDataBySampleID has at least one row, and false
		/// when that table is empty.
		/// </summary>
		public bool GetDraftDefineState(int sampleID)
		{
			//验证传入的底稿ID,是否为空
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),
				ApplicationAssert.LineNumber);
			
			//验证传入的底稿ID,是否为数字型
			bool ok = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			DefineDraftData defineDraftData = new DefineDraftData();

			if(ok)
			{
				// The using block disposes the access object on exit, including when one of the
				// return statements inside it leaves early.
				using(DefineDraftAccess draftAccess = new DefineDraftAccess(GetAccConnStr()))
				{
					defineDraftData = draftAccess.GetHasDefinedDraftDataBySampleID(sampleID);
					//判断是否存在已经自动定义的底稿
					if(defineDraftData.Tables["DraftDefine"].Rows.Count>0)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			else
			{
				CommonException exe = new CommonException();
				// The exception is filled from error number 3000 before it is thrown, so this path
				// never returns a value.
				exe.FindErrorByNumber(AbnormalError);
				throw exe;
			}
		}

		/// <summary>
		/// 底稿定义系统:根据sampleID,查询已定义的底稿数据
		/// </summary>
		public DefineDraftData GetDefineSampleDraftDataBySampleID(int sampleID)
		{
			//验证传入的底稿ID,是否为空
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),
				ApplicationAssert.LineNumber);
			
			//验证传入的底稿ID,是否为数字型
			bool ok = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			DefineDraftData defineDraftData = new DefineDraftData();
			if(ok)
			{
				using(DefineDraftAccess draftAccess = new DefineDraftAccess(GetAccConnStr()))
				{
					defineDraftData = draftAccess.GetDefineSampleDraftDataBySampleID(sampleID);
				}
				return defineDraftData;
			}
			else
			{
				CommonException exe = new CommonException();
				exe.FindErrorByNumber(AbnormalError);
				throw exe;
			}
		}

		/// <summary>
		/// 底稿定义系统:根据sampleID,查询已模板定义的底稿数据
		/// </summary>
		public DefineDraftData GetSampleDefinedDraftDataBySampleID(int sampleID)
		{
			//验证传入的底稿ID,是否为空
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),
				ApplicationAssert.LineNumber);
			
			//验证传入的底稿ID,是否为数字型
			bool ok = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			DefineDraftData defineDraftData = new DefineDraftData();
			if(ok)
			{
				using(DefineDraftAccess draftAccess = new DefineDraftAccess(GetAccConnStr()))
				{
					// Same shape as the method above, but it calls the access layer's
					// template-defined query instead.
					defineDraftData = draftAccess.GetSampleDefinedDraftDataBySampleID(sampleID);
				}
				return defineDraftData;
			}
			else
			{
				CommonException exe = new CommonException();
				exe.FindErrorByNumber(AbnormalError);
				throw exe;
			}
		}

		/// <summary>
		/// 底稿定义系统:根据sampleID,查询已定义的底稿数据和已模板定义的底稿数据
		/// </summary>
		public DefineDraftData GetDefineSampleDraftNeedDataBySampleID(int sampleID)
		{
			//验证传入的底稿ID,是否为空
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),
				ApplicationAssert.LineNumber);
			
			//验证传入的底稿ID,是否为数字型
			bool ok = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			DefineDraftData defineDraftData = new DefineDraftData();
			DefineDraftData sampleDefineDraftData = new DefineDraftData();
			if(ok)
			{
				using(DefineDraftAccess draftAccess = new DefineDraftAccess(GetAccConnStr()))
				{
					// Both queries run on the same access object before it is disposed. The second
					// result is the one handed back.
					defineDraftData = draftAccess.GetHasDefinedDraftDataBySampleID(sampleID);
					sampleDefineDraftData = draftAccess.GetDefineSampleDraftDataBySampleID(sampleID);
					//判断是否存在已经自动定义的底稿
					if(defineDraftData.Tables["DraftDefine"].Rows.Count>0)
					{
						// DataSet.Merge folds the DraftDefine rows into the sample data, so the
						// caller gets one set holding both. When no draft is defined yet, the
						// sample data is returned as queried.
						sampleDefineDraftData.Merge(defineDraftData.Tables["DraftDefine"]);
					}
					return sampleDefineDraftData;
				}
			}
			else
			{
				CommonException exe = new CommonException();
				exe.FindErrorByNumber(AbnormalError);
				throw exe;
			}
		}

		/// <summary>
		/// 底稿定义系统:获取合并抵销项目
		/// </summary>
		public InvestFetchData GetInvestConsolidateItemFetchData(int sampleID)
		{
			//验证传入的底稿ID,是否为空
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),
				ApplicationAssert.LineNumber);
			
			//验证传入的底稿ID,是否为数字型
			bool ok = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			InvestFetchData investFetchData = new InvestFetchData();
			if(ok)
			{
				using(InvestFetchAccess investFetchAccess = new InvestFetchAccess(GetAccConnStr()))
				{
					// Reads the consolidation offset items through InvestFetchAccess, not
					// DefineDraftAccess, although validation follows the same pattern.
					investFetchData = investFetchAccess.GetInvestConsolidateItemFetchData(sampleID);
				}
				return investFetchData;
			}
			else
			{
				CommonException exe = new CommonException();
				exe.FindErrorByNumber(AbnormalError);
				throw exe;
			}
		}

		/// <summary>
		/// 底稿定义系统:为表样设置已定义的底稿数据,并更新Excel数据
		/// </summary>
		public bool UpdateSampleDefineDraftData(int sampleID,DefineDraftData data)
		{
			// Only data is asserted non-null here. sampleID goes through the integer check alone,
			// with no positivity assert.
			ApplicationAssert.CheckCondition(data != null,resMgr.GetString("Error.UpdateDefineDraftDataIsNull"),
				ApplicationAssert.LineNumber);
			bool ok = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			//验证传入的底稿ID,是否为数字型
			if(ok)
			{
				// Delegates to the DefineDraft rules object on the same connection string, and its
				// success flag is returned unchanged.
				DefineDraft defineDraftFacade = new DefineDraft(GetAccConnStr());
				return defineDraftFacade.UpdateSampleDefineDraftData(sampleID,data);
			}
			else
			{
				CommonException exe = new CommonException();
				exe.FindErrorByNumber(AbnormalError);
				throw exe;
			}
		}

	}
}
