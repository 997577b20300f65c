/*
 * Sets the data status of a report header. The single method asserts that the sample ID, surface
 * ID and status are non-null, then hands all four values to ReportStateAccess and returns its
 * result.
 */
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.BusinessRules
{    
	public class StateOfReport : RuleBase
	{
        public StateOfReport(string AccConnStr): base(AccConnStr)
		{			
		}
		/// 设置报表状态
		/// <summary>
		/// 设置表头各数据状态
		/// </summary>
		/// <param name="sampleID">样表编码</param>
		/// <param name="surfaceID">封面ID</param>
		/// <param name="status">状态位 .</param>
		/// <param name="stateStamp">状态时间戳</param>
		public bool setState(string sampleID,string surfaceID,string status,string stateStamp)
		{
            // stateStamp is not asserted, so a null stamp reaches the access layer as it is.
            SELSARO.SYDAFEN.SystemFramework.ApplicationAssert.CheckCondition(sampleID != null, "样表编码不能为空！", SELSARO.SYDAFEN.SystemFramework.ApplicationAssert.LineNumber);
			SELSARO.SYDAFEN.SystemFramework.ApplicationAssert.CheckCondition(surfaceID != null, "封面ID不能为空！", SELSARO.SYDAFEN.SystemFramework.ApplicationAssert.LineNumber);
			SELSARO.SYDAFEN.SystemFramework.ApplicationAssert.CheckCondition(status != null, "数据状态不能为空！", SELSARO.SYDAFEN.SystemFramework.ApplicationAssert.LineNumber);
			
			bool flag=false;
            // The access object is disposed when the using block ends, before flag is returned.
            using (ReportStateAccess vsa = new ReportStateAccess(GetAccConnStr()))
			{	
				flag=vsa.setState(sampleID, surfaceID,status,stateStamp);
			}
			
		    return flag;
		}
      
	}
}
