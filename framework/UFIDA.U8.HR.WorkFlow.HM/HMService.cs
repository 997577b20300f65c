using System.Collections.Specialized;
using System.Data;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.WorkFlow.HM
{
	/// <summary>
	/// 人事业务服务: the personnel businesses (HR_BD_QueryBusType, in Chinese) that have an application form
	/// (hr_bd_BusForms), which employees and managers apply for.
	/// </summary>
	public class HMService : EntityBiz
	{
		public string GetBizName(string bizType)
		{
			DataTable dt = Query("SELECT vBusTypeName FROM HR_BD_QueryBusType WHERE vBusTypeCode = @p0 AND LocaleID = 'zh-cn'", bizType);
			return dt.Rows.Count == 0 ? "" : DataChecker.ToStr(dt.Rows[0][0]);
		}

		/// <summary>The businesses with a form: code to name.</summary>
		private NameValueCollection GetHMBiz()
		{
			NameValueCollection biz = new NameValueCollection();
			foreach (DataRow row in Query("SELECT vBusTypeCode, vBusTypeName FROM HR_BD_QueryBusType WHERE LocaleID = 'zh-cn'"
				+ " AND vBusTypeCode IN (SELECT cBusinessID FROM hr_bd_BusForms) ORDER BY vBusTypeCode").Rows)
				biz.Add(DataChecker.ToStr(row[0]), DataChecker.ToStr(row[1]));
			return biz;
		}

		public NameValueCollection GetHMBizForEmployee()
		{
			return GetHMBiz();
		}

		public NameValueCollection GetHMBizForManager()
		{
			return GetHMBiz();
		}
	}
}
