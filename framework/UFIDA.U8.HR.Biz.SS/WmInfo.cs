using System.Data;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 福利信息: the welfare kinds (hr_wm_typeset) and the periods welfare is kept by (the accounting periods).
	/// </summary>
	public class WmInfo : AcountInfo
	{
		public DataTable GetWMType()
		{
			return Query("SELECT vtypecode, vtypename FROM hr_wm_typeset ORDER BY vtypecode");
		}

		public DataTable GetWMPeriod()
		{
			return GetAccPeriod();
		}
	}
}
