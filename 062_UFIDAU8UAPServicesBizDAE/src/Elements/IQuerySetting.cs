/*
 * Query setting contract: XML-formattable, with an editable name, description and content, and a
 * read-only result table, querist name and QueryFunction.
 */
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region Interface IQuerySetting

	/// <summary>
	/// 查询设置接口
	/// </summary>
	public interface IQuerySetting : IXmlFormatter
	{
		string Name{get; set;}
		string Description{get; set;}
		QueryResultTable QueryResultTable{get;}
		string QueristName{get;}
		string Content{get; set;}
		QueryFunction Function{get;}
	}
	#endregion Interface IQuerySetting
}
