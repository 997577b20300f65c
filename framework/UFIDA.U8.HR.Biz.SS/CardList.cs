using System.Data;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 卡片列表: the card reports (form templates) of a function (AuthId) on a driving table (Table): name, then code.
	/// </summary>
	public class CardList : EntityBiz
	{
		public string AuthId { get; set; }
		public string Table { get; set; }

		public DataTable GetCardList()
		{
			return Query("SELECT a.vRptName, a.iRptCode FROM HR_BD_RPT_DATAATTRIB a INNER JOIN HR_BD_RPT_AUTH b ON a.iRptCode = b.iRptCode"
				+ " WHERE b.vAuthID = @p0 AND a.vTableCode = @p1 ORDER BY a.iRptCode", AuthId ?? "", Table ?? "");
		}
	}
}
