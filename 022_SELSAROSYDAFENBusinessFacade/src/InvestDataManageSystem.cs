/*
 * Loads and saves investment management rows for a sample, converting each row's TypeValue between
 * a stored date form and a display period. Both methods first read the sample's SType from its
 * SampleAttrib row through SampleAttribSystem, and that type drives the conversion. Loading turns
 * values into periods with GetChinesePeriod after the query. Saving turns them back with
 * GetPeriodFirstDay before the write, so the two methods act as a pair.
 */
using System.Resources;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// InvestDataManageSystem
	/// </summary>
	public class InvestDataManageSystem : SystemBase
	{
		public InvestDataManageSystem(string AccConnStr)
            :base(AccConnStr)
		{
		}
		/// <summary>
		/// GetInvestManageDataList
		/// </summary>
		public InvestData GetInvestManageDataList(int intSampleID,string strSelftFirmCode,string strOtherFirmCode)
		{
			//获得表样的填报时间段
			SampleAttribSystem sampleAttribSys = new SampleAttribSystem(GetAccConnStr());
			// Only the first SampleAttrib row is read. If the sample has no attribute row, Rows[0]
			// throws, so the sample must exist.
			SampleAttribData sampleAttribData = sampleAttribSys.GetSampleAttribByID(intSampleID);
			string strSType = sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"].ToString();
			
			InvestData investData = new InvestData();
			using(InvestDataManageAccess investManage = new InvestDataManageAccess(GetAccConnStr()))
			{
				investData = investManage.GetInvestManageDataList(intSampleID, strSelftFirmCode, strOtherFirmCode);
				//将表样中的日期类型type转化为相应的时间段.
				for(int i=0; i<investData.Tables["Invest"].Rows.Count; i++)
				{
					// Overwrites TypeValue in place in each Invest row, with the sample's SType
					// deciding the period form.
					investData.Tables["Invest"].Rows[i]["TypeValue"] = Common.Util.SYDAFENDate.GetChinesePeriod(investData.Tables["Invest"].Rows[i]["TypeValue"].ToString(),strSType);
				}
			}
			return investData;
		}
		/// <summary>
		/// 业务系统: SaveInvestManageData
		/// </summary>
		public bool SaveInvestManageData(int intSampleID,InvestData investData)
		{
			//获得表样的填报时间段
			SampleAttribSystem sampleAttribSys = new SampleAttribSystem(GetAccConnStr());
			SampleAttribData sampleAttribData = sampleAttribSys.GetSampleAttribByID(intSampleID);
			string strSType = sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"].ToString();
			//将日期类型转化为日期格式的字符串
			using(InvestDataManageAccess investManage = new InvestDataManageAccess(GetAccConnStr()))
			{
				for(int i=0; i<investData.Tables["Invest"].Rows.Count; i++)
				{
					// Rewrites the caller's dataset in place. After the call, its TypeValue column
					// holds the converted values rather than what the caller passed.
					investData.Tables["Invest"].Rows[i]["TypeValue"] = Common.Util.SYDAFENDate.GetPeriodFirstDay(investData.Tables["Invest"].Rows[i]["TypeValue"].ToString(),strSType);
				}
				return investManage.SaveInvestManageData(intSampleID, investData);
			}		
		}

	}
}
