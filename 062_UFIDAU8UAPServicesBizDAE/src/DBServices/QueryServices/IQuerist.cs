using UFIDA.U8.UAP.Services.BizDAE.CacheServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
	/// <summary>
	/// A data querist: compiles one query setting of a function into the SQL script the data is read with.
	/// The querists are registered by name in ConfigurationUtil (ERQuerist, SQLQuerist, CustomQuerist).
	/// </summary>
	public interface IQuerist
	{
		/// <param name="dynamicSetting">the caller's dynamic setting for this query, or null</param>
		SQLCacheItem Compile(QuerySetting setting, QueryRequest request, DynamicQuerySetting dynamicSetting);
	}
}
