using System.Reflection;
using System.Resources;
using System.Threading;

namespace UFIDA.U8.Portal.MTC
{
    /// <summary>
    /// Reads the strings and images of a resource set of an assembly in the language of the current UI culture.
    /// </summary>
    public class MulitLangResourceHelper
    {
        private readonly ResourceManager _resourceManager;

        public MulitLangResourceHelper(string baseName, Assembly assembly)
        {
            _resourceManager = new ResourceManager(baseName, assembly);
        }

        public string GetString(string name)
        {
            return _resourceManager.GetString(name, Thread.CurrentThread.CurrentUICulture);
        }

        public object GetObject(string name)
        {
            return _resourceManager.GetObject(name, Thread.CurrentThread.CurrentUICulture);
        }
    }
}
