/*
 * Resolves resource ids to strings through ResourceNameSpace objects built from the ResNameSpace
 * entries of an XML strategy file. Init builds them synchronously; InitForPortal starts a
 * background thread, and the lookup methods wait for it while the startInit and initialized flags
 * show a load in progress. A lookup takes the text before the first dot of the id as the namespace
 * and falls back to "U8Other". It then applies trade-variable formatting and symbol replacement.
 * UnInit stops the collector, unloads every namespace and destroys the cache, in that order.
 */
using System;
using System.Collections;
using System.Xml;
using System.Threading;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// 资源服务处理类。
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ResourceService
	{
		#region private members
		private static ResourceService __instance;
		//线程 关于延迟加载资源问题
		private  Thread __resInitTd;
		/// <summary>
		/// True from the start of a load until it completes; together with initialized it tells
		/// callers when to Join the loader thread.
		/// </summary>
		private bool startInit;
		private bool initialized;

		/// <summary>
		/// Owns the package list that every ResourceNameSpace and the garbage collector share.
		/// </summary>
		private ResourceCache _resourceCache=null;
		
		//延迟加载资源模板目录
		private Hashtable _lazyLoaderResDirs = new Hashtable();
		
		//是否替换消息符号的标记
		public bool bReplaceSymbol=true;

		/// <summary>
		/// When true, text that TradeInfoService marks as a trade resource is passed through
		/// TradeVariableFormatter before it is returned.
		/// </summary>
		public bool bReplaceTradeVar=true;

		private Hashtable _nameSpaceQuickNavigationTable = new Hashtable();
		private string _sResFileDir = "";
		private GarbagesCollector _garbagesCollector;

		#endregion
		#region public members																//
		/// <summary>
		/// 资源服务类的构造函数
		/// </summary>
		public ResourceService()
		{
			// Common settings are initialized before the cache and collector are built; the
			// collector is handed the cache's package list.
			ResSrvCommon.Init();
			_resourceCache = new ResourceCache();
			_garbagesCollector = new GarbagesCollector(_resourceCache.ResourcePackages);
		}

		/// <summary>
		/// 以异步方式初始化资源服务。
		/// </summary>
		/// <param name="strRootPath">资源根目录</param>
		public virtual void InitForPortal(string strRootPath)
		{
			// Waits for a background load that is already running, so a second call sees its
			// result instead of starting over.
			if(startInit && !initialized&&this.__resInitTd!=null)
			{
				this.__resInitTd.Join();
			}
			// Nothing is done while namespaces are loaded; UnInit has to clear them before a
			// reload. If both the argument and ResourcePath are empty, nothing loads and the
			// collector is not started.
			if(this._lazyLoaderResDirs.Count==0)
			{
					if (strRootPath != null && strRootPath.Trim().Length > 0)
					{
						__InitForPortal(strRootPath);
						if (_garbagesCollector != null)
						{
							_garbagesCollector.Run();
						}
					}
					else
					{
						string tmpPath = ResSrvCommon.ResourcePath;
						if (tmpPath != null && tmpPath.Length > 0)
						{
							__InitForPortal(tmpPath);
							if (_garbagesCollector != null)
							{
								_garbagesCollector.Run();
							}
						}
					}
			}
		}

		/// <summary>
		/// 初始化资源服务。
		/// </summary>
		/// <param name="strRootPath">资源根目录</param>
		public virtual void Init(string strRootPath)
		{
			// Same gate as InitForPortal, but it loads on the calling thread and does not wait for
			// a pending background load.
			if(this._lazyLoaderResDirs.Count==0)
			{
					if (strRootPath != null && strRootPath.Trim().Length > 0)
					{
						__Init(strRootPath);
						if (_garbagesCollector != null)
						{
							_garbagesCollector.Run();
						}
					}
					else
					{
						string tmpPath = ResSrvCommon.ResourcePath;
						if (tmpPath != null && tmpPath.Length > 0)
						{
							__Init(tmpPath);
							if (_garbagesCollector != null)
							{
								_garbagesCollector.Run();
							}
						}
					}
			}
		}
		/// <summary>
		/// Parsed by __InitForPortal and read by InitResThread, so it must be set before the thread
		/// starts.
		/// </summary>
		private XmlDocument resDom;
		private void __InitForPortal(string strRootPath)
		{
			
			startInit = true;
			initialized = false;
			string strFileName = "";
			// Example: "C:\\Res" gives the config file "C:\\Res\\" + RESOURCECONFIGFILE and the
			// language folder "C:\\Res\\languages\\"; a trailing backslash on the input gives the
			// same result.
			if(strRootPath.EndsWith("\\"))
			{
				strFileName = strRootPath +ResSrvCommon.RESOURCECONFIGFILE;
				_sResFileDir = strRootPath+@"languages\";
			}
			else
			{
				strFileName = strRootPath  +"\\"+ ResSrvCommon.RESOURCECONFIGFILE;
				_sResFileDir=strRootPath+@"\languages\";
			}
			resDom = new XmlDocument();
			//目录结构
			try
			{
				// On failure, no thread starts and no namespaces load, so the next lookup falls
				// back to Init(null).
				resDom.Load(strFileName);
			}
			catch(System.Exception e)
			{
				string strError = "加载资源配置文件出错，原因:" + e.Message;
				ResSrvCommon.WriteResLog(strError);
				return;
			}
			__resInitTd = new Thread(new ThreadStart(InitResThread));
			__resInitTd.Start();
		}

		private void __Init(string strRootPath)
		{
			startInit = true;
			initialized = false;
			string strFileName = "";
			if(strRootPath.EndsWith("\\"))
			{
				strFileName = strRootPath +ResSrvCommon.RESOURCECONFIGFILE;
				_sResFileDir = strRootPath+@"languages\";
			}
			else
			{
				strFileName = strRootPath  +"\\"+ ResSrvCommon.RESOURCECONFIGFILE;
				_sResFileDir=strRootPath+@"\languages\";
			}
			XmlDocument dm = new XmlDocument();
			//目录结构
			try
			{
				dm.Load(strFileName);
			}
			catch(System.Exception e)
			{
				string strError = "加载资源配置文件出错，原因:" + e.Message;
				ResSrvCommon.WriteResLog(strError);
				return;
			}

			// Only ResNameSpace children of the LazyLoader map are used. A later namespace with
			// the same name replaces an earlier one, and entries with no name are dropped.
			string strQueryLazyLoading="/ResourceStrategyMap/Loader[@Class='LazyLoader']/ResourceStrategyMap";
			XmlNode xn=dm.DocumentElement.SelectSingleNode(strQueryLazyLoading);
			if (xn!=null)
			{
				ResourceNameSpace rns;
				foreach(XmlNode node in xn.ChildNodes)
				{
					if (node.NodeType == XmlNodeType.Element && node.LocalName == "ResNameSpace")
					{
						rns = new ResourceNameSpace(_resourceCache.ResourcePackages);
						rns.ResFileDir = this._sResFileDir;
						rns.CreateResourceDir(node);
						if (rns.NameSpace != null && rns.NameSpace.Length > 0)
						{
							this._lazyLoaderResDirs[rns.NameSpace] = rns;
						}
					}
				}
			}
			// These flags are set only on success; a failed config load returns early and leaves
			// startInit true.
			startInit=false;
			initialized=true;
		}

		/// <summary>
		/// Runs on the background thread and fills _lazyLoaderResDirs; callers Join the thread
		/// rather than read a table that is still being built.
		/// </summary>
		private void InitResThread()
		{
			if(resDom==null)
			{
				return;
			}
			string strQueryLazyLoading="/ResourceStrategyMap/Loader[@Class='LazyLoader']/ResourceStrategyMap";
			XmlNode xn=resDom.DocumentElement.SelectSingleNode(strQueryLazyLoading);
			if (xn!=null)
			{
				ResourceNameSpace rns;
				foreach(XmlNode node in xn.ChildNodes)
				{
					if (node.NodeType == XmlNodeType.Element && node.LocalName == "ResNameSpace")
					{
						rns = new ResourceNameSpace(_resourceCache.ResourcePackages);
						rns.ResFileDir = _sResFileDir;
						rns.CreateResourceDir(node);
						if (rns.NameSpace != null && rns.NameSpace.Length > 0)
						{
							this._lazyLoaderResDirs[rns.NameSpace] = rns;
						}
					}
				}
			}
			startInit=false;
			initialized=true;
		}
		/// <summary>
		/// 释放资源服务类
		/// </summary>
		public void UnInit()
		{
			try
			{
				if(startInit && !initialized&&this.__resInitTd!=null)
				{
					this.__resInitTd.Join();
				}
				// The collector is stopped before the namespaces are unloaded and the cache
				// destroyed.
				if (_garbagesCollector != null)
				{
					_garbagesCollector.Stop();
				}
				if (_nameSpaceQuickNavigationTable.Count > 0)
				{
					_nameSpaceQuickNavigationTable.Clear();
				}
				foreach(object obj in this._lazyLoaderResDirs.Values)
				{
					ResourceNameSpace rns = obj as ResourceNameSpace;
					if (rns != null)
					{
						rns.UnLoad();
					}
				}
				_lazyLoaderResDirs.Clear();
				if (_resourceCache != null)
				{
					_resourceCache.Destroy();
				}
				// Trade services set bReplaceSymbol to false, so their own UnInit does not call
				// UnInitRes again while UnInitRes is looping over them.
				if(bReplaceSymbol)
				{
					ResourceServiceForTrade.UnInitRes();
				}
			}
			catch (System.Exception e)
			{
				string strError = "资源卸载错误!" + e.Message + e.StackTrace;
				ResSrvCommon.WriteResLog(strError);
				// Clearing the table after a failure lets the next lookup call Init again.
				this._lazyLoaderResDirs.Clear();
			}
		}
		#endregion
		/// <summary>
		/// 根据文化信息获取字符串资源
		/// </summary>
		/// <param name="resId">资源标识符。</param>
		/// <param name="cultureName">本地区域标识符。</param>
		/// <returns>取得的字符串资源，如果没有取到则为null。</returns>
		public string GetString(string resId, string cultureName)
		{
			if(startInit && !initialized&&this.__resInitTd!=null)
			{
				__resInitTd.Join();
			}
			string resValue = __GetString(resId, cultureName);
			if (resValue != null)
			{
				// Order: raw lookup, then trade-variable formatting, then symbol replacement. A
				// null from the lookup is returned unchanged.
				if(bReplaceTradeVar && TradeInfoService.CheckTradeResource(resValue))
					resValue = new TradeVariableFormatter().Format(resValue, null, cultureName);
				if(bReplaceSymbol)
				{
					return ResSrvCommon.ReplaceSymbol(resValue);
				}
				else
				{
					return resValue;
				}
				
			}
			else
			{
				return null;
			}
		}

		public string GetStringForSQLScript(string resId, string cultureName)
		{
			if(startInit && !initialized&&this.__resInitTd!=null)
			{
				__resInitTd.Join();
			}
			string resValue = __GetString(resId, cultureName);
			if (resValue != null)
			{
				if(bReplaceTradeVar && TradeInfoService.CheckTradeResource(resValue))
					resValue = new TradeVariableFormatter().Format(resValue, null, cultureName);
				// The SQL variant of symbol replacement is applied whatever bReplaceSymbol is set
				// to.
				return ResSrvCommon.ReplaceSymbolForSQLScript(resValue);
			} else
			{
				return null;
			}
		}

		/// <summary>
		/// resId must not be null. Example: "Sales.Order.Title" is looked up in namespace "Sales"
		/// and then in "U8Other"; "Title" has no dot and ".x" starts with one, so both go to
		/// "U8Other" only.
		/// </summary>
		private string __GetString(string resId, string cultureName)
		{
			if (cultureName == null || cultureName.Trim().Length == 0)
			{
				cultureName = LocalService.GetLocalID();	
			}
			if(cultureName.ToLower() == "zh-cn")
			{
				cultureName = "zh-CN";	
			}
			else if(cultureName.ToLower() == "zh-tw")
			{
				cultureName = "zh-TW";	
			}
			else if(cultureName.ToLower() == "en-us")
			{
				cultureName = "en-US";	
			}
			// Loads lazily from ResSrvCommon.ResourcePath; a subclass's Init override takes part
			// here because Init is virtual.
			if(_lazyLoaderResDirs.Count==0)
			{
				Init(null);
			}
			int dotPos = resId.IndexOf('.', 0);
			if (dotPos <= 0)
			{
				string nameSpace="U8Other";
				if (_lazyLoaderResDirs.ContainsKey(nameSpace))
				{
					ResourceNameSpace tmpRNS = this._lazyLoaderResDirs[nameSpace] as ResourceNameSpace;
					if (tmpRNS != null)
					{
						return tmpRNS.GetString(resId, cultureName);
					}
				}
				return null;
			}
			string strNameSpace = resId.Substring(0, dotPos);
			if (strNameSpace == null || strNameSpace.Length == 0)
			{
				ResSrvCommon.WriteResLog("资源ID无法匹配");
				return null;
			}
			string value = null;
			if (_lazyLoaderResDirs.ContainsKey(strNameSpace))
			{
				ResourceNameSpace tmpRNS = this._lazyLoaderResDirs[strNameSpace] as ResourceNameSpace;
				if (tmpRNS != null)
				{
					value = tmpRNS.GetString(resId, cultureName);
				}
			}
			// The "U8Other" namespace is the fallback when the prefix namespace is missing or has
			// no such id.
			if (value == null)
			{
				string nameSpace="U8Other";
				if (_lazyLoaderResDirs.ContainsKey(nameSpace))
				{
					ResourceNameSpace tmpRNS = this._lazyLoaderResDirs[nameSpace] as ResourceNameSpace;
					if (tmpRNS != null)
					{
						value =  tmpRNS.GetString(resId, cultureName);
					}
				}
			}
			return value;
		}

		#region private members

		#region lazy method(private)

		/// <summary>
		/// Quick query resource string
		/// </summary>
		/// <param name="resId">resource id</param>
		/// <param name="cultureName">language setting</param>
		/// <returns>resource string</returns>
		private string __GetStringQuickly(string resId, string cultureName)
		{
			if (cultureName == null || cultureName.Trim().Length == 0)
			{
				cultureName = LocalService.GetLocalID();	
			}
			if(cultureName.ToLower() == "zh-cn")
			{
				cultureName = "zh-CN";	
			}
			else if(cultureName.ToLower() == "zh-tw")
			{
				cultureName = "zh-TW";	
			}
			else if(cultureName.ToLower() == "en-us")
			{
				cultureName = "en-US";	
			}
			if(_lazyLoaderResDirs.Count==0)
			{
				this.Init(null);
			}
			string strNameSpace = resId;
			return __GetStringIterator(strNameSpace, resId, cultureName);
		}
		
		private string __GetStringFromU8Other(string resId, string cultureName)
		{

			string nameSpace="U8Other";
			if (_nameSpaceQuickNavigationTable.ContainsKey(nameSpace))
			{
				ResourceNameSpace tmpRNS = this._nameSpaceQuickNavigationTable[nameSpace] as ResourceNameSpace;
				if (tmpRNS != null)
				{
					return tmpRNS.GetStringQuickly(resId, cultureName);
				}
			}
			return null;
		}

		/// <summary>
		/// Tries ever shorter dotted prefixes. Example: for "A.B.C" it checks "A.B.C", "A.B" and
		/// "A" in the table. The first one present is asked; if it returns null, the search goes on
		/// with the next shorter prefix, and "U8Other" is asked once no prefix is left.
		/// </summary>
		private string __GetStringIterator(string nameSpace, string resId, string cultureName)
		{
			int index=-1;
			while (!_nameSpaceQuickNavigationTable.ContainsKey(nameSpace))
			{
				index = nameSpace.LastIndexOf('.');
				if (index <= 0)
				{
					return __GetStringFromU8Other(resId, cultureName);
				}
				nameSpace = nameSpace.Substring(0, index);
			}

			ResourceNameSpace tmpRNS = this._nameSpaceQuickNavigationTable[nameSpace] as ResourceNameSpace;
			if (tmpRNS != null)
			{
				string tmpResult=tmpRNS.GetStringQuickly(resId, cultureName);
				if (tmpResult != null)
				{
					return  tmpResult;
				}
			}
			index = nameSpace.LastIndexOf('.');
			if (index <= 0)
			{
				return __GetStringFromU8Other(resId, cultureName);
			}
			nameSpace = nameSpace.Substring(0, index);
			return __GetStringIterator(nameSpace,resId,cultureName);
		}
		#endregion

		#endregion
		#region 属性																		//
		
		/// <summary>
		/// 获取服务类的通用实例。
		/// </summary>
		public static ResourceService Instance
		{
			get
			{
				// Created on first access; later calls return the same object.
				if (__instance == null)
				{
					__instance = new ResourceService();
				}

				return __instance;
			}
		}
		#endregion

		/// <summary>
		/// */Find whether the resource (resId) is base resource in system.
		/// If return null, not base or no resource.
		/// The is base mean the resource come from the base resource (*/Resource/languages/???.res)directory. 
		///</summary>
		///<param name="resId">resource id</param>
		///<returns>base resource file(physical file full path) or null</returns>
		public string FindBaseResourceFile(string resId)
		{
			// Uses the same namespace routing and "U8Other" fallback as __GetString, but returns a
			// file path and applies no culture.
			if(startInit && !initialized&&this.__resInitTd!=null)
			{
				__resInitTd.Join();
			}
			if(_lazyLoaderResDirs.Count==0)
			{
				Init(null);
			}
			int dotPos = resId.IndexOf('.', 0);
			if (dotPos <= 0)
			{
				string nameSpace="U8Other";
				if (_lazyLoaderResDirs.ContainsKey(nameSpace))
				{
					ResourceNameSpace tmpRNS = this._lazyLoaderResDirs[nameSpace] as ResourceNameSpace;
					if (tmpRNS != null)
					{
						return tmpRNS.FindBaseResourceFile(resId);
					}
				}
				return null;
			}
			string strNameSpace = resId.Substring(0, dotPos);
			if (strNameSpace == null || strNameSpace.Length == 0)
			{
				ResSrvCommon.WriteResLog("资源ID无法匹配");
				return null;
			}
			string value = null;
			if (_lazyLoaderResDirs.ContainsKey(strNameSpace))
			{
				ResourceNameSpace tmpRNS = this._lazyLoaderResDirs[strNameSpace] as ResourceNameSpace;
				if (tmpRNS != null)
				{
					value = tmpRNS.FindBaseResourceFile(resId);
				}
			}
			if (value == null)
			{
				string nameSpace="U8Other";
				if (_lazyLoaderResDirs.ContainsKey(nameSpace))
				{
					ResourceNameSpace tmpRNS = this._lazyLoaderResDirs[nameSpace] as ResourceNameSpace;
					if (tmpRNS != null)
					{
						value = tmpRNS.FindBaseResourceFile(resId);
					}
				}
			}
			return value;
		}
	}
}
