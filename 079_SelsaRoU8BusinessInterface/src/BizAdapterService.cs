/*
 * Web service and COM entry point that finds a business API by registration unit, adapter and API
 * name. It works through a configuration object that all instances share as a static field. The
 * first instance creates that configuration and hooks AssemblyResolve on the current AppDomain.
 * After that, assemblies that fail to load are looked for under an install directory read from the
 * registry, in each probing folder the configuration lists. ConfigFile passes a new path to the
 * shared configuration only when it differs from the current one.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32; 
namespace SelsaRo.U8.Business.Interface
{
	[Guid("ebb12c87-25f9-466f-a5b4-fef2ff850398")]
	[ProgId("SelsaRo.U8.Business.Interface.BizAdapterService")]
	[ClassInterface(ClassInterfaceType.None)]
	[WebService(Description = "U8 Business Interface Web Service",Namespace = "http://www.vendor.example/U8/Business/Interface")]
	public class BizAdapterService:WebService,IBizAdapterService
	{
		/// <summary>
		/// This field is static and created on first construction, so every instance and every
		/// request in the AppDomain share one configuration and its loaded file.
		/// </summary>
		private static IAPIConfiger _configer;
		/// <summary>
		/// Filled on the first resolve that needs it and reused after that. It stays empty if
		/// neither registry key exists.
		/// </summary>
		private string _u8installPath;
		private string _file;
		
		public BizAdapterService()
		{
			if(_configer==null)
			{
                _configer = new APIConfiger();
                AppDomain curDomain = AppDomain.CurrentDomain;  
                curDomain.AssemblyResolve += new ResolveEventHandler(curDomain_AssemblyResolve);  
			}
			// A new instance copies the shared file name, so ConfigFile reports it.
			if(_configer.FileName.Trim()!="")
				ConfigFile=_configer.FileName;
		}

		public string ConfigFile
		{
			get
			{
				return _file;
			}
			set
			{
				_file=value;
				// FileName is assigned only when IOHelper.ComparePath reports a different path, so
				// setting the same file again leaves the configuration alone.
				if(IOHelper.ComparePath(_configer.FileName,_file)==false)
					_configer.FileName=_file;
			}
		}

		/// <summary>
		/// 获取Business API
		/// </summary>
		/// <param name="fullName">API 的全称，格式为：RegUnit名称/Adapter名称/API名称 。例如：Company/GL/UpdateRate</param>
		/// <param name="version">该 API 所属 U8 的版本号 </param>
		/// <returns></returns>
		[WebMethod(Description="Get Business API! You need pass API  full name:RegUnit Name/Adapter Name/API Name")]
		public IBizAPI GetBizAPI(string fullName,string version)
		{
			if(fullName==null)
				throw new ArgumentException(string.Format("BizAPI Full Name:'{0}' is invalid!",fullName),"fullName");
			// Exactly three segments are required. "Company/GL/UpdateRate" passes, while
			// "GL/UpdateRate" and "A/B/C/" (four parts, the last empty) throw ArgumentException.
			string[] names=fullName.Split(new char[]{'/'});
			if(names==null || names.Length!=3)
				throw new ArgumentException(string.Format("BizAPI Full Name:'{0}' is invalid!",fullName),"fullName");
			return GetBizAPI2(names[0],names[1],names[2],version);
		}

		/// <summary>
		/// 获取Business API
		/// </summary>
		/// <param name="regUnitName">API 所属 RegUnit 的名称</param>
		/// <param name="adapterName">API 所属 Adapter 的名称</param>
		/// <param name="apiName">API 的名称</param>
		/// <param name="version">该 API 所属 U8 的版本号 </param>
		/// <returns></returns>
		[WebMethod(Description="Get Business API! You need pass : RegUnit Name , Adapter Name , API Name")]
		public IBizAPI GetBizAPI2(string regUnitName,string adapterName,string apiName,string version)
		{
			// When no file has been set, a config file name relative to the current directory is
			// used.
			if(_configer.FileName.Trim()=="")
				ConfigFile="./SelsaRo.U8.Business.Interface.config";
			IAPIRegUnit regUnit=_configer.GetAPIRegUnit(regUnitName,version);
			// A missing unit or adapter returns null instead of throwing.
			if(regUnit==null)
				return null;
			IBizAdapter adapter=regUnit.GetAdapter(adapterName);
			if(adapter==null)
				return null;
			return adapter.GetAPI(apiName);
		}

		/// <summary>
		/// 刷新 Business Config
		/// </summary>
		[WebMethod(Description="Refresh Config Info!")]
		public void Refresh()
		{
			// Refresh works by assigning the file name back to the configuration. It does nothing
			// while no file name is set.
			if(_configer.FileName.Trim()!="")
				_configer.FileName=_file;
		}

        private Assembly curDomain_AssemblyResolve(object sender, ResolveEventArgs args)
	    {  
            LogService.Instance.WriteInfo(String.Format("开始加载{0}名称对应的dll....", args.Name));  
	        try
            {  
                // The install path is read from the registry on the first resolve that needs it.
                if(null == _u8installPath || ""== _u8installPath.Trim())
                    GetU8InstallPath();
                LogService.Instance.WriteInfo(String.Format("获取U8安装目录：{0}",_u8installPath));  
                if (null == _u8installPath || ""== _u8installPath.Trim())
                {  
                    LogService.Instance.WriteError("U8安装目录获取失败，返回空值！"); 
                    return null;  
                }     
	            // The cast holds because the constructor creates an APIConfiger. Folders are tried
	            // in order: a request for "Foo, Version=..." with folder "bin" tries
	            // "<install>\bin\Foo.dll".
	            List<string> probingPath = ((APIConfiger)_configer).GetProbingPath();
	            foreach(string path in probingPath)
                {
                    string dllPath = String.Format(@"{0}\{1}\{2}.dll", _u8installPath, path, GetAssemblyShortName(args.Name)); 
                    LogService.Instance.WriteInfo(String.Format("从{0}文件中加载dll！", dllPath)); 
                    Assembly resuletAssembly = null;  
                    try
                    {  
                        resuletAssembly = Assembly.LoadFrom(dllPath);  
                    }  
                    catch
                    {  
                        // A load failure moves on to the next folder. If no folder works, null is
                        // returned and the runtime reports the original load failure.
                        continue;  
                    }  
                    if (resuletAssembly != null)  
                    {  
                        return resuletAssembly;  
                    }  
                }  
                LogService.Instance.WriteInfo("加载dll失败！");
                return null;  
            }
            finally
            {
                // The finally block logs the end on every path, including the early returns.
                LogService.Instance.WriteInfo("加载dll结束！");
                LogService.Instance.WriteInfo("");
            }
	    }

        private string GetAssemblyShortName(string fullName)
        {
            if(null == fullName)
                return "";
            // Keeps the text before the first comma of a full assembly name. A name with no comma
            // is returned whole.
            string[] names=fullName.Split(new char[]{','});
            return names[0];
            
        }

        private void GetU8InstallPath()
        {
            // The first key is tried before the second. The path is the default value of whichever
            // key opens, read as a string.
            RegistryKey regkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath");
            if(null == regkey)
                regkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Selsaro\WF\V8.610\Install\CurrentInstPath");
            if(null == regkey)
                return;
            this._u8installPath = regkey.GetValue("") as string;
        }
	}
}
