/*
 * Sets up a static COM-based resource toolkit once, then looks up strings by ID. The static
 * constructor initializes the framework resource service, sets a resource type and an empty
 * process local ID, and obtains the resource service that lookups use. SetLocalID later changes
 * that local ID through the same local service. LoadFormat builds on LoadID and fills placeholders
 * with string.Format.
 */
using System;
using System.Windows.Forms;
using Interop.MultiLangPkg;

namespace EVVOLIN.HR.PR.MultiLan
{
    public class MngMultiLan
    {
        /// <summary>
        /// 资源服务
        /// </summary>
        static ResourceServiceFactory _resourceFactory = null;
        static _IResourceHelper _resourceService = null;
        /// <summary>
        /// 资源格式化服务
        /// </summary>
        static CService_ResourceFormatter _resourceFormatter = null;
        /// <summary>
        /// 读取服务
        /// </summary>
        static TResource _resourceSimple = null;
        /// <summary>
        /// 区域服务
        /// </summary>
        static _ILocalID _localSrv = null;

        /// <summary>
        /// Runs once, before the first member is used; if it throws, every later use of the type
        /// fails too.
        /// </summary>
        static MngMultiLan()
        {
            try
            {
                SelsaRo.U8.Framework.Resource.ResourceService.Instance.Init("");
                //接下来的方法只是为了提高初始化的速度而已
                _resourceSimple = new TResourceClass();
                _resourceFormatter = new CService_ResourceFormatterClass();
                _resourceFactory = new ResourceServiceFactoryClass();
                int nResourceType = 0;
                // The interop method takes the value by ref, so it has to be passed through a
                // local variable.
                _resourceFactory.SetResourceType(ref nResourceType);
                _localSrv = _resourceFactory.GetLocalService();
                string strLocalID = "";
                _localSrv.SetProcessLocalID(ref strLocalID);
                _resourceService = _resourceFactory.GetResourceService();
            }
            catch (Exception exc) { throw exc; }
        }

        /// <summary>
        /// 设置区域号
        /// </summary>
        public static void SetLocalID(string localID)
        {
            // Copying into a local lets the ref call run without touching the caller's argument.
            string localid = localID;
            _localSrv.SetProcessLocalID(ref localid);
        }

        /// <summary>
        /// 取资源ID
        /// </summary>
        public static string LoadID(string resID)
        {
            try
            {
                return _resourceService.GetString(ref resID);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 取资源并格式化: the string of the id with its {0}, {1}... placeholders filled by args.
        /// </summary>
        public static string LoadFormat(string resID, params object[] args)
        {
            // If the resource string is "Hello {0}" and args is "A", the result is "Hello A"; a
            // placeholder with no matching arg throws FormatException.
            return string.Format(LoadID(resID), args);
        }
    }

}
