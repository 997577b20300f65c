/*
 * Runs one configured business call from start to finish. If the API's registration unit is older
 * than the configer's current version, it looks up a map and a newer API and converts between them
 * with the map's Transform. It then picks a method invoker by adapter type and creates the
 * concrete adapter through that invoker. It calls Initialize, OnInvokingFunction, the invoker's
 * Invoke on the adapter's BF, and OnInvokedFunction, in that order. Any exception is logged and
 * rethrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.Remoting;
namespace SelsaRo.U8.Business.Interface
{
	[ClassInterface(ClassInterfaceType.None),
	Guid("6a42f446-caf3-4ff0-8f93-0df4b9f13109"),
	ProgId("SelsaRo.U8.Business.Interface.APIExecutor")]
	public class APIExecutor
	{
		public APIExecutor()
		{
		}

		public object Execute(ref IBizAPI api, object login, object conn, bool isIndependenceTransaction) 
		{
			try
			{
				LogService.Instance.WriteDebug("开始执行操作....");
				IBizAPI mapApi = null;
				IMap map = null;
			
				//如果版本不一致，并且映射文件存在，则进行新旧API的转换
				string nowVersion = api.Adapter.RegUnit.Configer.Version;
				string oldVersion = api.Adapter.RegUnit.Version;
				// The versions differ when the unit's own version attribute is not the configer's
				// current version. Equal versions, including both empty, skip mapping and use api
				// as given.
				if (nowVersion != oldVersion)
				{
					// The map is found under the old version, and its NewAdapterName and
					// NewAPIName are then resolved under the current version. A null at either
					// lookup leaves mapApi null, so the call falls back to the original api.
					map = GetMap(api.Adapter.RegUnit.Configer, api.Adapter.RegUnit.Name,api.Adapter.Name,api.Name,oldVersion);
					if (map != null)
					{
						mapApi = GetAPI(api.Adapter.RegUnit.Configer, 
							api.Adapter.RegUnit.Name, 
							map.NewAdapterName, 
							map.NewAPIName,
							nowVersion);
						if (mapApi != null)
						{
							// Transform is passed true here, before the call, and false after it,
							// so it runs once in each direction around the business call.
							map.Transform(ref mapApi,ref api,true);
						}
					}
				}

				IBizAPI currAPI = mapApi==null?api:mapApi;

				IMethodInvoker invoker = MethodInvokerFactory.GetInstance(currAPI.Adapter.Type);
				if (invoker == null) 
				{
					throw new Exception("the BizAdapter:'" + currAPI.Adapter.Type + "' is invalid!");
				}

				// The cast throws InvalidCastException when the created object does not implement
				// IAdapterConcrete, so the null check below only catches a null result.
				IAdapterConcrete adapter = (IAdapterConcrete)invoker.NewInstance(currAPI.Adapter.TypeInfo);
				if (adapter == null) 
				{
					throw new Exception("the concrete adapter:'" + currAPI.Adapter.TypeInfo + "' is invalid!");
				}
			
				LogService.Instance.WriteDebug("初始化适配器");
				// Every adapter step and Invoke take currAPI by ref, so a replacement made by one
				// step is what later steps see. The caller's api is reached again only through the
				// final Transform.
				adapter.Initialize(ref login,ref currAPI,ref conn,isIndependenceTransaction);
				LogService.Instance.WriteDebug("业务调用前操作");
				adapter.OnInvokingFunction(ref login,ref currAPI,ref conn,isIndependenceTransaction);
				LogService.Instance.WriteDebug("业务调用");
				object result = invoker.Invoke(adapter.BF,login,ref currAPI,conn,isIndependenceTransaction);
				LogService.Instance.WriteDebug("业务调用后操作");
				adapter.OnInvokedFunction(ref login,ref currAPI,ref conn,isIndependenceTransaction);
				LogService.Instance.WriteDebug("转换结束，并执行新旧API参数转换");
				if (mapApi!=null)
				{
					map.Transform(ref mapApi,ref api,false);
				}
				LogService.Instance.WriteDebug("");
				LogService.Instance.WriteDebug("");
				return result;
			}
			catch(Exception e)
			{
				LogService.Instance.WriteError(e.ToString());
				throw e;
			}
		}

		/// <summary>
		/// Walks configer, then the registration unit for the given version, then the adapter, then
		/// the API. It returns null at the first missing level instead of throwing.
		/// </summary>
		private IBizAPI GetAPI(IAPIConfiger configer, string regUnitName,string adapterName,string apiName,string version)
		{
			if (configer == null) {return null;}
			IAPIRegUnit regUnit = configer.GetAPIRegUnit(regUnitName,version);
			if (regUnit==null) {return null;}
			IBizAdapter adapter = regUnit.GetAdapter(adapterName);
			if (adapter==null) {return null;}
			return adapter.GetAPI(apiName);
		}

		/// <summary>
		/// Returns null when the configer or the versioned map unit is missing; otherwise the
		/// unit's GetMap decides the result.
		/// </summary>
		private IMap GetMap(IAPIConfiger configer, string regUnitName,string adapterName,string apiName,string version)
		{
			if (configer == null) {return null;}
			IMapRegUnit regUnit = configer.GetMapRegUnit(regUnitName,version);
			if (regUnit==null) {return null;}
			return regUnit.GetMap(adapterName,apiName);
		}
	}

}
