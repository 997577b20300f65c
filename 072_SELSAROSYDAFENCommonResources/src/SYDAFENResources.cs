using System.Resources;
using System.Reflection;

namespace SELSARO.SYDAFEN.Common.Resources
{
	public class SYDAFENResources
	{
		private static SYDAFENResources instance = null;
		private static ResourceManager resMgr;
		private SYDAFENResources ()
		{
			// Resolved by display name at first access; if the "Resources" assembly cannot be
			// found, the exception surfaces from SYDAFENRes().
			Assembly resourceAssembly = Assembly.Load ("Resources");
			resMgr = new ResourceManager ("Resources.ResSYDAFEN", resourceAssembly);
		}

		public static SYDAFENResources SYDAFENRes ()
		{
			// Lazy creation without locking; concurrent first callers may each construct an
			// instance and reload the resources.
			if (instance == null) {
				instance = new SYDAFENResources ();
			}
			return instance;
		}

		public ResourceManager SYDAFENResMgr {
			get {
				return resMgr;
			}
		}
	}
}
