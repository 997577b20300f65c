namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 数据库对象类型: the kinds of SQL Server objects the IDE reads, named as the catalog's type_desc names them.
	/// </summary>
	public enum DBObjectTypeEnum
	{
		USER_TABLE,
		VIEW
	}
}
