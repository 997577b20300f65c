using System;
using System.Collections;

namespace UFIDA.U8.UAP.Services.BizDAE.CacheServices
{
	/// <summary>Hands out one cache service of each type for the process.</summary>
	public class CacheServiceManager
	{
		private static readonly Hashtable _services = Hashtable.Synchronized(new Hashtable());

		public object GetCacheService(Type serviceType)
		{
			lock (_services.SyncRoot)
			{
				if (!_services.Contains(serviceType))
					_services[serviceType] = Activator.CreateInstance(serviceType);
				return _services[serviceType];
			}
		}
	}
}
