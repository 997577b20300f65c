/*
 * Forwards initialisation and teardown of the shared ResourceService.Instance to COM clients;
 * since every call acts on that single instance, an Init or UnInit from one client affects all
 * users of it in the process.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// Summary description for ResourceServiceWrapper.
	/// </summary>
	[Guid("CCD74304-B9EA-4a82-9FCD-60B98F85B3AD"),
	ClassInterface(ClassInterfaceType.AutoDual)]
	public class ResourceServiceWrapper
	{
		public ResourceServiceWrapper(){}

		public void Init(string strRootPath)
		{
			ResourceService.Instance.Init(strRootPath);
		}

        public void InitForPortal(string strRootPath)
        {
            ResourceService.Instance.InitForPortal(strRootPath);
        }
		
		public void UnInit()
		{
			ResourceService.Instance.UnInit();
		}
	}
}
