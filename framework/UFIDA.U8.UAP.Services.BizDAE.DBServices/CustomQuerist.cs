using System;
using System.Reflection;
using UFIDA.U8.UAP.Services.BizDAE.CacheServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
	/// <summary>
	/// Runs a custom (report) query setting through the querist it names: the class TypeInfo in the assembly DllType,
	/// which compiles the query itself.
	/// </summary>
	public class CustomQuerist : IQuerist
	{
		public SQLCacheItem Compile(QuerySetting setting, QueryRequest request, DynamicQuerySetting dynamicSetting)
		{
			CustomQuerySetting custom = (CustomQuerySetting)setting;
			Type type = Assembly.Load(custom.DllType).GetType(custom.TypeInfo, true);
			IQuerist querist = Activator.CreateInstance(type) as IQuerist;
			if (querist == null)
				throw new DBServiceException("", custom.TypeInfo + " is no querist");
			return querist.Compile(setting, request, dynamicSetting);
		}
	}
}
