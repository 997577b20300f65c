/*
 * Loads enum display definitions from XML files into a name-keyed table of U8Enum objects and
 * serves them in one language. Init resolves the enum folder, then Parse reads each .xml file in
 * that folder and its subfolders, followed by the files directly in its parent folder; for a
 * repeated enum name, the first one loaded stays. EnumLangService wraps one EnumConfig and fetches
 * an enum by name. When the requested language differs from the one cached, it rebuilds the items
 * and swaps the cached entry. GetRsByLocalID rereads the files for inline text in another
 * language.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
    /// EnumConfig 的摘要说明。
    /// 枚举类资源定义类
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class EnumConfig
	{
		#region Private member																//
		/// <summary>
		/// Maps a DisplayType Name to its U8Enum. Parse only adds names that are not yet present,
		/// so a later Init never replaces what is already loaded; EnumLangService.GetEnum is what
		/// swaps entries.
		/// </summary>
		private System.Collections.Hashtable __EnumInfos = new System.Collections.Hashtable();
		#endregion
		#region 属性																		//
		/// <summary>
		/// 获取和设置实例表
		/// </summary>
		public System.Collections.Hashtable EnumInfos
		{
			get
			{
				return __EnumInfos;
			}
			set
			{
				// A null assignment is ignored, so the table reference is never null after
				// construction.
				if (value!=null)
				{
					__EnumInfos=value;
				}
			}
		}
			#endregion
		#region 公共方法																	//
		/// <summary>
		/// Applied only to inline Local values in Parse; text looked up through a ResId comes from
		/// ResourceHelper instead.
		/// </summary>
		private TradeVariableFormatter _formatter = new TradeVariableFormatter();

		/// <summary>
		/// Set by Init to the resolved enum folder. It stays empty until Init has run, and
		/// GetRsByLocalID returns null while it is empty.
		/// </summary>
		private  string enumCfgFullPath = "";
		/// <summary>
		/// Remembered so that GetEnumInfo can repeat Init with the same relative folder when the
		/// table is empty.
		/// </summary>
		private  string enumDir="";
		/// <summary>
		/// Holds the file being parsed, only so that Parse can name it in debug log messages.
		/// </summary>
		private string currParseFile = "";
		public EnumConfig( )
		{
		}
		/// <summary>
		/// 初始化资源实例.
		/// </summary>
		/// <param name="strCfRootPath">资源目录名称，不包含资源主目录，即相对目录。<example>'directory1\\directorysub''或者'directory1\\directorysub\\'</example></param>
		/// <param name="localId">语种</param>
		public void Init(string strCfRootPath,string localId)
		{
			// An empty language falls back to the current LocalService id. The next steps fix the
			// case of three known ids, for example "ZH-cn" becomes "zh-CN", because the XPath
			// match on Local/@Id is case-sensitive. Any other id passes through unchanged.
			if(localId==null||localId.Trim().Length==0)
			{
				localId = LocalService.GetLocalID();	
			}
			if(localId.ToLower() == "zh-cn")
			{
				localId = "zh-CN";	
			}
			else if(localId.ToLower() == "zh-tw")
			{
				localId = "zh-TW";	
			}
			else if(localId.ToLower() == "en-us")
			{
				localId = "en-US";	
			}
			
			
			string strRootPath = "";
			// Without a configured resource path, the default folder sits under the Windows system
			// directory. With one, the configured path itself is the root and no "enums" part is
			// appended.
			if (ResSrvCommon.ResourcePath == null || ResSrvCommon.ResourcePath.Length == 0)
			{
				strRootPath = Environment.SystemDirectory+"\\UFCOMSQL\\Resources\\enums";
			}
			else
			{
				strRootPath = ResSrvCommon.ResourcePath;
			}

			// Example: ResourcePath "D:\\R" and strCfRootPath "sales" give "D:\\R\\sales". The
			// files directly in "D:\\R" are then loaded as well.
			if (strCfRootPath != null && strCfRootPath.Trim().Length > 0)
			{
				this.enumDir = strCfRootPath;
				strRootPath += "\\" + this.enumDir;
			}
			enumCfgFullPath = strRootPath;
			DirectoryInfo resRootDir = new DirectoryInfo(strRootPath);
			// The order matters: the enum folder tree is parsed before the parent's files, so its
			// definitions win over same-named ones in the parent. A folder that does not exist
			// makes GetFiles throw out of Init, because that call sits outside the per-file try.
			LoadEnumDir(resRootDir, localId);
			LoadEnumFiles(resRootDir.Parent, localId);
		}

		/// <summary>
		/// Depth first: the files of a folder are parsed before any of its subfolders are visited.
		/// </summary>
		private void LoadEnumDir(DirectoryInfo fdr, string localId)
		{
			//枚举方式处理目录下文件xml解析
			FileInfo[] fis = fdr.GetFiles();
			foreach (FileInfo fi in fis)
			{
				try
				{
					// The comparison is case-sensitive, so a file ending in ".XML" is skipped.
					if (fi.Extension == ".xml")
					{
						XmlDocument dm = new XmlDocument();
						dm.Load(fi.FullName);
						currParseFile = fi.FullName;
						this.Parse(dm.DocumentElement, localId);
					}
				}
				catch(System.Exception e)
				{
					// An exception abandons the rest of that file only; any enums it had already
					// added stay in the table, and the loop moves on to the next file.
					if (ResSrvCommon.NeedDebug)
					{
						string strError = e.Message+", enum file error for "+fi.FullName + "[EnumConfig::Load]";
						ResSrvCommon.WriteEnumLog(strError);
					}
				}
			}
			DirectoryInfo[] drs = fdr.GetDirectories();
			foreach (DirectoryInfo dr in drs)
			{
				LoadEnumDir(dr, localId);
			}
		}

		/// <summary>
		/// Reads only the top level of the given folder, with no recursion, so sibling folders of
		/// the enum folder are not scanned.
		/// </summary>
		private void LoadEnumFiles(DirectoryInfo fdr, string localId)
		{
			FileInfo[] fis = fdr.GetFiles();
			foreach (FileInfo fi in fis)
			{
				try
				{
					if (fi.Extension == ".xml")
					{
						XmlDocument dm = new XmlDocument();
						dm.Load(fi.FullName);
						currParseFile = fi.FullName;
						this.Parse(dm.DocumentElement, localId);
					}
				}
				catch(System.Exception e)
				{
					if (ResSrvCommon.NeedDebug)
					{
						string strError = e.Message+", enum file error for "+fi.FullName + "[EnumConfig::Load]";
						ResSrvCommon.WriteEnumLog(strError);
					}
				}
			}
		}
		#endregion

		protected void Parse(XmlElement element,string localId)
		{
			XmlNodeList XnL = element.SelectNodes("DisplayType");
			foreach(XmlNode tempChil in XnL)
			{
				if (tempChil.NodeType == XmlNodeType.Element)
				{
					if (tempChil.ChildNodes.Count <= 0)
					{
						continue;
					}
					// Rows are looked for only under the first child node of a DisplayType. If
					// that child is whitespace or a comment, the DisplayType yields no rows and is
					// skipped.
					XmlNodeList displayNodeList = tempChil.ChildNodes[0].SelectNodes("Row");
					if (displayNodeList.Count > 0)
					{
						string displayname = tempChil.Attributes["Name"].Value;
						U8Enum enums = new U8Enum(displayname);
						int validCount = 0;
						foreach (XmlNode node in displayNodeList)
						{
							if (node.NodeType == XmlNodeType.Element )
							{
								string key = node.Attributes["Index"].Value;
								int index = int.Parse(key);
								string number = node.Attributes["Number"].Value;
								string rsId = node.Attributes["ResId"].Value;
								EnumItem item = new EnumItem();
								
								item.Index = index;
								item.LocalID = localId;
								item.Number = number;

								// A ResId that is present but blank selects the inline Local text
								// for this language. If no such Local exists, ResString stays
								// unset, but the item is still stored.
								if(rsId==null||rsId.Trim().Length==0)
								{
									XmlNode localNode = node.ChildNodes[0].SelectSingleNode("Local[@Id='"+localId+"']");
									if (localNode != null)
									{
										item.ResString = _formatter.Format(localNode.Attributes.GetNamedItem("Value").Value);
									}
									else
									{
										if (ResSrvCommon.NeedDebug)
										{
											string strError = "xml path {DisplayType[@Name='"+displayname+"']/Row[@Index='"+index+"']/Local[@Id='"+localId+"']} error for "+currParseFile+"[EnumConfig::Parse]";
											ResSrvCommon.WriteEnumLog(strError);
										}
									}

									item.RsId="";
								}
								else
								{
									item.RsId=rsId;
									item.ResString = ResourceHelper.GetString(rsId, localId);
								}

								// A repeated Index overwrites the earlier item but is still
								// counted. Example: rows with Index 0, 1, 1 leave two items and
								// validCount 3.
								enums[index]=item;
								validCount++;
							}
						}
						// The enum is added only if at least one Row element was seen and the name
						// is not already loaded.
						if (validCount > 0 && !__EnumInfos.ContainsKey(enums.EnumID))
						{
							__EnumInfos.Add(enums.EnumID, enums);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// 通过枚举名称取枚举对象
		/// </summary>
		/// <param name="enumName">枚举名称</param>
		/// <returns></returns>
		public  U8Enum GetEnumInfo(string enumName)
		{
			// The table is filled lazily with the current LocalService language. If loading finds
			// nothing, every later call scans the folders again.
			if(__EnumInfos==null||__EnumInfos.Count==0)
			{
				string cultName = LocalService.GetLocalID();

				if (this.enumDir != null && this.enumDir.Trim().Length > 0)
				{
					this.Init(this.enumDir, cultName);
				}
				else
				{
					this.Init(null, cultName);
				}
			}
			if(__EnumInfos != null && __EnumInfos.Count > 0 && __EnumInfos.ContainsKey(enumName))
			{
				object obj=__EnumInfos[enumName];
				if(obj is U8Enum)
				{
					return (U8Enum)obj;
				}
			} 
			return null;
		}

		/// <summary>
		/// Reads the inline Local text straight from the files on every call; the enum folder, its
		/// subfolders and the files directly in its parent folder are searched in the order Init reads them.
		/// </summary>
		public  string GetRsByLocalID(string enumName, long index, string localID)
		{
			// Each guard returns null instead of searching, for example before Init has run or for
			// a negative index.
			if (enumCfgFullPath == null || enumCfgFullPath.Trim().Length == 0)
			{
				return null;
			}
			if (enumName == null || enumName.Trim().Length == 0)
			{
				return null;
			}
			if (index < 0)
			{
				return null;
			}
			if(localID==null||localID.Trim().Length==0)
			{
				localID  = LocalService.GetLocalID();	
			}
			if(localID.ToLower() == "zh-cn")
			{
				localID = "zh-CN";	
			}
			else if(localID.ToLower() == "zh-tw")
			{
				localID = "zh-TW";	
			}
			else if(localID.ToLower() == "en-us")
			{
				localID = "en-US";	
			}
			// The parent folder is searched without recursion, which matches what Init loads from
			// it. The text returned is the raw Value, not passed through the formatter that Parse
			// applies.
			DirectoryInfo resRootDir = new DirectoryInfo(enumCfgFullPath);
			string strRsString = FindRsInDir(resRootDir, enumName, index, localID, true);
			if (strRsString == null && resRootDir.Parent != null)
			{
				strRsString = FindRsInDir(resRootDir.Parent, enumName, index, localID, false);
			}
			return strRsString;
		}

		/// <summary>
		/// Returns the first match: the files of this folder in GetFiles order, then each subfolder
		/// depth first when recurse is true.
		/// </summary>
		private string FindRsInDir(DirectoryInfo fdr, string enumName, long index, string localID, bool recurse)
		{
			foreach (FileInfo fi in fdr.GetFiles())
			{
				try
				{
					if (fi.Extension == ".xml")
					{
						XmlDocument dm = new XmlDocument();
						dm.Load(fi.FullName);
						// The enum name and index are placed inside the XPath literally, so they
						// must match the Name and Index attributes exactly as written.
						XmlNode xn1 = dm.DocumentElement.SelectSingleNode("DisplayType[@Name='"+enumName+"']");
						if (xn1 != null)
						{
							// A file that defines the enum but lacks this Row is not an answer,
							// and the search goes on to the next file.
							XmlNode xn2 = xn1.ChildNodes[0].SelectSingleNode("Row[@Index='"+index+"']");
							if (xn2 != null)
							{
								// If the Row has no Local for this language, the dereference
								// throws; the catch logs it under NeedDebug and the search
								// continues with the other files.
								return xn2.ChildNodes[0].SelectSingleNode("Local[@Id='"+localID+"']").Attributes.GetNamedItem("Value").Value;
							}
						}
					}
				}
				catch(System.Exception e)
				{
					if (ResSrvCommon.NeedDebug)
					{
						string strError = e.Message+", enum file error for "+fi.FullName + "[EnumConfig::GetRsByLocalID]";
						ResSrvCommon.WriteEnumLog(strError);
					}
				}
			}
			if (recurse)
			{
				foreach (DirectoryInfo dr in fdr.GetDirectories())
				{
					string strResString = FindRsInDir(dr, enumName, index, localID, true);
					if (strResString != null)
					{
						return strResString;
					}
				}
			}
			return null;
		}
	}

	#region U8Enum 类
    /// <summary>
    /// 枚举 
    /// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class U8Enum : Hashtable
	{
		#region Property
		/// <summary>
		/// 获取或设置枚举名称
		/// </summary>
		public string EnumID
		{
			get
			{
				return __enumId;
			}
			set 
			{
				__enumId = value;
			}			
		}
		private string __enumId="";

		#endregion
		#region Construct
		/// <summary>
		/// 构造
		/// </summary>
		public U8Enum()
		{
			
		}
		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="enumId">枚举名称</param>
		public U8Enum(string enumId)
		{
			EnumID = enumId;
		}

		#endregion
		#region public Method
		
		/// <summary>
		/// 通过索引Index 返回EnumItem
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public EnumItem GetItemByIndex(int index)
		{
			// Items are keyed by their Index value, so the lookup key must have the same type as
			// the one Parse stored.
			if(this.ContainsKey(index))
			{
				return this[index] as EnumItem;
				
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 通过索引Number 返回EnumItem
		/// </summary>
		/// <param name="number"></param>
		/// <returns></returns>
		public EnumItem GetItemByNumber(string number)
		{
			// A linear scan that returns the first match in Hashtable order. That order is not
			// defined, so duplicate Numbers give no fixed winner.
			foreach(object obj in this.Values)
			{
				EnumItem item = obj as EnumItem;
				if(item!=null)
				{
					if(item.Number==number)
					{
						return item;
					}
				}
			}
			return null;
		
		}
		/// <summary>
		/// 通过资源字符串 返回EnumItem
		/// </summary>
		/// <param name="rsString"></param>
		/// <returns></returns>
		public EnumItem GetItemByRsString(string rsString)
		{
			// Exact, case-sensitive match. Passing null matches an item whose text was never set,
			// such as one whose Local entry was missing.
			foreach(object obj in this.Values)
			{
				EnumItem item = obj as EnumItem;
				if(item!=null)
				{
					if(item.ResString==rsString)
					{
						return item;
					}
				}
			}			
			return null;
		}
		#endregion

	}

	#endregion
	
	#region EnumLangService 类
	/// <summary>
	/// LangService的摘要说明。
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class EnumLangService
	{
		#region Private member																//
		/// <summary>
		/// The single EnumConfig whose table holds the cached enums. It is replaced only by
		/// swapping entries in GetEnum.
		/// </summary>
		private EnumConfig __config = new EnumConfig();
		private static EnumLangService __instance;

		#endregion
		#region 属性																		//
		
		/// <summary>
		/// 获取服务类的通用实例
		/// </summary>
		public static EnumLangService Instance
		{
			get
			{
				// Created on first access; later calls return the same object.
				if (__instance == null)
				{
					__instance = new EnumLangService();
				}
				return __instance;
			}
		}
		#endregion
		#region 公共方法																	//
		/// <summary>
		/// 初始化环境变量
		/// </summary>
		/// <param name="strCfRootPath">枚举资源的相对目录，如'directory1\\directorysub'或者'directory1\\directorysub\\'</param>
		public void Init(string strCfRootPath)
		{
			if (__config != null)
			{
				// Passes the service's culture name. If that is null, EnumConfig.Init falls back
				// to LocalService again.
				__config.Init(strCfRootPath, this.DefaultCultureName);
			}
		}
		public string DefaultCultureName
		{
			get
			{
				try
				{
					String cultName =LocalService.GetLocalID();
					if(cultName ==null|| cultName.Trim().Length ==0)
					{
						// When LocalService gives nothing, the thread's culture name is used. Any
						// exception yields null.
						cultName = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
					}
					return cultName;
				}
				catch
				{
					return null;
				}
			}
		}
        /// <summary>
        /// 获取当前语言的枚举资源
        /// </summary>
        /// <param name="enumName"></param>
        /// <returns></returns>
        public U8Enum GetEnum(string enumName)
        {
            string currLocalID = LocalService.GetLocalID();
            return GetEnum(enumName, currLocalID);
        }

		/// <summary>
		/// 依据文化名称获取枚举
		/// </summary>
		/// <param name="enumName">枚举类型名称</param>
		/// <param name="cultureName">文化信息</param>
		/// <returns></returns>
		public U8Enum GetEnum(string enumName, string cultureName)
		{
			if(cultureName == null || cultureName.Trim().Length == 0)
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
			//通过enumName在Config.EnumInfos得到枚举对象
			U8Enum allItems = __config.GetEnumInfo(enumName);
			if (allItems == null)
			{
				return null;
			}
			
			// Parse stamps every item of an enum with the same language, so either all items are
			// rebuilt here or none are.
			U8Enum retEnums = new U8Enum(allItems.EnumID);
			bool hasDifferentLanguage = false;
			foreach(EnumItem ei in allItems.Values)
			{
				if (ei == null)
				{
					continue;
				}
				if (ei.LocalID != cultureName)
				{
					hasDifferentLanguage = true;

					EnumItem newEnumItem = new EnumItem();
					newEnumItem.Index = ei.Index;
					newEnumItem.LocalID = cultureName;
					newEnumItem.Number = ei.Number;
					// Inline text is reread from the XML files for the new language; ResId-backed
					// items are looked up again through ResourceHelper.
					if (ei.RsId == null || ei.RsId.Trim().Length == 0)
					{
						newEnumItem.ResString = __config.GetRsByLocalID(retEnums.EnumID, ei.Index, cultureName);
					}
					else
					{
						newEnumItem.RsId = ei.RsId;
						newEnumItem.ResString = ResourceHelper.GetString(ei.RsId, cultureName);
					}
					retEnums[ei.Index] = newEnumItem;
				}
			}
			// The cache keeps only the last language asked for. Asking in turn for two languages
			// rebuilds the items on each switch.
			if (hasDifferentLanguage)
			{
				__config.EnumInfos.Remove(allItems.EnumID);
				// The old object is left intact for any caller still holding a reference to it.
				__config.EnumInfos[retEnums.EnumID] = retEnums;
				return retEnums;
			}
			else
			{
				return allItems;
			}
		}
		#endregion
		#region Instance members															//
		/// <summary>
		/// 获取当前语言的枚举资源
		/// </summary>
		/// <returns></returns>
		public U8Enum GetEnum(Type t)
		{
			// Uses only the type's short Name, so types with the same name in different namespaces
			// share one enum definition.
			return this.GetEnum(t.Name);
		}
		/// <summary>
		/// 依据文化信息获取枚举
		/// </summary>
		/// <param name="t">枚举类型</param>
		/// <param name="cultureName">文化信息</param>
		/// <returns></returns>
		public U8Enum GetEnum(Type t, string cultureName)
		{
			return this.GetEnum(t.Name, cultureName);
		}

		/// <summary>
		/// Goes through GetEnum, so it can also switch the cached language of the enum to the
		/// current one.
		/// </summary>
		public EnumItem GetEnumItem(string enumName, string rsString)
		{
			//通过enumName在Config.EnumInfos得到枚举对象
			U8Enum allItems = GetEnum(enumName);
			if (allItems != null)
			{
				return allItems.GetItemByRsString(rsString);
			}
			return null;
		}

		public EnumItem GetEnumItem(Type t, string rsString)
		{
			//通过enumName在Config.EnumInfos得到枚举对象
			U8Enum allItems = GetEnum(t.Name);
			if (allItems != null)
			{
				return allItems.GetItemByRsString(rsString);
			}
			return null;
		}

		public EnumItem GetEnumItem(string enumName, string rsString, string cultureName)
		{
			//通过enumName在Config.EnumInfos得到枚举对象
			U8Enum allItems = GetEnum(enumName, cultureName);
			if (allItems != null)
			{
				return allItems.GetItemByRsString(rsString);
			}
			return null;
		}

		public  EnumItem GetEnumItem(Type t, string rsString, string cultureName)
		{
			//通过enumName在Config.EnumInfos得到枚举对象
			U8Enum allItems = GetEnum(t.Name, cultureName);
			if (allItems != null)
			{
				return allItems.GetItemByRsString(rsString);
			}
			return null;
		}
		#endregion
	}
	#endregion
}
