namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
	/// <summary>
	/// 业务对象功能的查询类型: entity-relation, SQL or custom query.
	/// </summary>
	public enum QueryTypeEnum
	{
		ERQuery,
		SQLQuery,
		CustomQuery
	}
}
