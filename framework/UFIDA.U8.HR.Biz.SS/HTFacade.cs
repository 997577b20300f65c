using System.Data;
using UFIDA.U8.HR.Framework.Biz;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 我的合同: the contract kinds (hr_ht_HtType) and the signed-in employee's contracts of a kind, kept in the table
	/// the kind names (labour contracts in hr_hi_ctrt).
	/// </summary>
	public class HTFacade : EntityBiz
	{
		public const string LabourContracts = "hr_hi_ctrt";

		public DataTable GetHTType()
		{
			return Query("SELECT vHtTypeNum AS vHTTypeNum, vHtTypeName AS vHTTypeName FROM hr_ht_HtType ORDER BY vHtTypeNum");
		}

		public DataTable GetMyHTList(string htType)
		{
			if (htType != LabourContracts && Query("SELECT vHtTypeNum FROM hr_ht_HtType WHERE vHtTypeNum = @p0", htType).Rows.Count == 0)
				throw new BizException(string.Format("合同类型[{0}]不存在。", htType));
			return Query("SELECT * FROM [" + htType.Replace("]", "]]") + "] WHERE cPsn_Num = @p0", UserSession.User);
		}
	}
}
