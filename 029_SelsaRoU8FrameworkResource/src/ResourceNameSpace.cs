/*
 * Builds and searches a tree of resource namespaces described by nested ResNameSpace XML elements.
 * Each node keeps its packages keyed by file name and its child nodes keyed by namespace name, and
 * passes the shared cache list and the file directory to everything it creates. Lookups split a
 * dotted id and walk down the children that match successive segments, backing off to the packages
 * of each node on the way. FindBaseResourceFile follows the same walk to report which package file
 * holds an id.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	///  名字域节点对象
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
    public class   ResourceNameSpace
	{
		/// <summary>
		/// 资源包缓冲表，用于控制系统资源包内存占用上限
		/// </summary>
		private IList _resCache;
		/// <summary>
		/// 名字域
		/// </summary>
		private string _nameSpace;
		/// <summary> 
		/// 子名字域集合
		/// </summary>
		private Hashtable _childs;
		/// <summary>
		/// 资源包集合
		/// </summary>
		private Hashtable _resPkgs;
		/// <summary>
		/// 资源文件的物理目录
		/// </summary>
		public string ResFileDir = "";
		
		public ResourceNameSpace()
		{
			_childs=new Hashtable();
			_resPkgs=new Hashtable();
		}
		
		/// <summary>
		/// The list is shared with every package and sub-namespace this node creates, so all of
		/// them compete for the same cache.
		/// </summary>
		public ResourceNameSpace(IList resCache)
		{
			_resCache=resCache;
			_childs=new Hashtable();
			_resPkgs=new Hashtable();
		}

		/// <summary>
		/// 名字域
		/// </summary>
		public string NameSpace
		{
			get{return _nameSpace;}
			set{_nameSpace=value;}
		}

		/// <summary>
		/// 子名字域
		/// </summary>
		public Hashtable Childs
		{
			get{return _childs;}
			set{_childs=value;}
		}

		/// <summary>
		/// 资源包集合
		/// </summary>
		public Hashtable ResourcePackages
		{
			get{return _resPkgs;}
			set{_resPkgs=value;}
		}
		
		/// <summary>
		/// 创建资源目录树
		/// </summary>
		/// <param name="nameSpaceNode"></param>
		public void CreateResourceDir(XmlNode nameSpaceNode)
		{
			if(nameSpaceNode!=null && nameSpaceNode.NodeType==XmlNodeType.Element
				&& nameSpaceNode.LocalName=="ResNameSpace")
			{
				// An element without a Key attribute is ignored entirely, including its files and
				// children.
				XmlAttribute nodeAttr=nameSpaceNode.Attributes.GetNamedItem("Key") as XmlAttribute;
				if(nodeAttr!=null)
				{
					this.NameSpace=nodeAttr.Value;
					//Resource Files
					XmlNode resFilesNode=nameSpaceNode.SelectSingleNode("ResFiles");
					if(resFilesNode!=null)
					{
						foreach(XmlNode resFileNode in resFilesNode.ChildNodes)
						{
							if(resFileNode.NodeType==XmlNodeType.Element
								&& resFileNode.LocalName=="ResFile")
							{
								XmlAttribute attr=resFileNode.Attributes.GetNamedItem("Path") as XmlAttribute;
								if(attr!=null)
								{
									ResourcePackage pkg=new ResourcePackage(this._resCache);
									pkg.ResFileName=attr.Value;
									pkg.ResFileDir=this.ResFileDir;
									// Only the listed file names, compared case-insensitively, are
									// loaded while the tree is built; the other packages are
									// created unloaded.
									switch(pkg.ResFileName.ToLower())
									{
											//预加载
										case "string.u8.aa.u8login":
										case "string.u8.aa.loginbo":
										case "string.u8.aa.ufheronreport":
											pkg.Load();
											break;
									}
									lock(_resPkgs.SyncRoot) 
									{
										// Indexer assignment means a repeated Path replaces the
										// earlier package instead of throwing.
										this._resPkgs[pkg.ResFileName]=pkg;
									}
								}
							}
						}
					}
					//Resource Sub NameSpace
					XmlNodeList resSubNameSpaces=nameSpaceNode.SelectNodes("ResNameSpace");
					// SelectNodes with a bare name returns only direct child elements, so each
					// level recurses for its own children.
					if(resSubNameSpaces!=null && resSubNameSpaces.Count>0)
					{
						foreach(XmlNode subNameSpaceNode in resSubNameSpaces)
						{
							if(subNameSpaceNode.NodeType==XmlNodeType.Element)
							{
								ResourceNameSpace subNameSpace=new ResourceNameSpace(this._resCache);
								// ResFileDir is copied before the recursive call because the
								// packages created inside that call read it.
								subNameSpace.ResFileDir=this.ResFileDir;
								subNameSpace.CreateResourceDir(subNameSpaceNode);
								lock(_childs.SyncRoot) 
								{
									// Siblings with the same Key leave only the last one in the
									// table.
									this._childs[subNameSpace.NameSpace]=subNameSpace;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads this node's packages first and then recurses, so the whole subtree ends up loaded.
		/// </summary>
		public void Load()
		{
			if(_resPkgs!=null && _resPkgs.Count>0)
			{

				foreach(object obj in _resPkgs.Values)
				{
					ResourcePackage pkg=obj as ResourcePackage;
					if(pkg!=null)
					{
						pkg.Load();
					}
				}
			}

			if(_childs!=null && _childs.Count>0)
			{
				foreach(object obj in _childs.Values)
				{
					ResourceNameSpace nameSpace=obj as ResourceNameSpace;
					if(nameSpace!=null)
					{
						nameSpace.Load();
					}
				}
			}
		}

		public void UnLoad()
		{
			// Each package is unloaded and removed from the shared cache. Errors are logged per
			// item so one failure does not stop the rest. A failure of the enumeration itself is
			// caught outside the loop, and in that case the table is not cleared.
			lock (this)
			{
				//资源文件
				if(_resPkgs!=null && _resPkgs.Count>0)
				{
					try 
					{
						foreach(object obj in _resPkgs.Values)
						{
							try 
							{
								ResourcePackage pkg=obj as ResourcePackage;
								if(pkg!=null)
								{
									pkg.UnLoad();
									if(this._resCache!=null && this._resCache.Contains(pkg))
									{
										lock(this._resCache.SyncRoot) 
										{
											this._resCache.Remove(pkg);
										}
									}
								}
							}
							catch(Exception ex)
							{
								string msg = "资源包卸载错误!" + ex.Message + ex.StackTrace;
								ResSrvCommon.WriteResLog(msg);
							}
						}
						_resPkgs.Clear();
					} 
					catch(Exception ex) 
					{
						string msg = "资源包卸载错误!" + ex.Message + ex.StackTrace;
						ResSrvCommon.WriteResLog(msg);
					}
				}
				//子资源名字域目录
				if(_childs!=null && _childs.Count>0)
				{
					try 
					{
						foreach(object obj in _childs.Values)
						{
							try 
							{
								ResourceNameSpace nameSpace=obj as ResourceNameSpace;
								if(nameSpace!=null)
								{
									nameSpace.UnLoad();
								}
							} 
							catch(Exception ex) 
							{
								string msg = "资源包卸载错误!" + ex.Message + ex.StackTrace;
								ResSrvCommon.WriteResLog(msg);
							}
						}
						_childs.Clear();
					} 
					catch(Exception ex) 
					{
						string msg = "资源包卸载错误!" + ex.Message + ex.StackTrace;
						ResSrvCommon.WriteResLog(msg);
					}
				}
			}
		}
		
		/// <summary>
		/// 查找资源
		/// </summary>
		/// <param name="resId"></param>
		/// <param name="cultureName"></param>
		/// <returns></returns>
		public string GetString(string resId,string cultureName) 
		{
			// The walk descends only when the first segment equals this node's name; otherwise
			// only this node's packages are searched. For example, at root "Common" the id
			// "Common.Ui.Title" descends to child "Ui". There, unless a child named "Title"
			// exists, Ui's packages are searched with the full id.
			string[] nameSpaces=resId.Split(new char[]{'.'});
			int maxIdx=nameSpaces.Length-1,currentIdx=0;
			if(this._nameSpace==nameSpaces[currentIdx]) 
			{
				return this.__GetString(resId,cultureName,nameSpaces,maxIdx,currentIdx);
			}
			else 
			{
				return this.GetStringIterator(resId,cultureName);
			}
		}

		private string __GetString(string resId,string cultureName,string[] nameSpaces,int maxIdx,int currentIdx) 
		{
			if(currentIdx==maxIdx) 
			{
				return this.GetStringIterator(resId,cultureName);
			}
			else if(currentIdx<maxIdx) 
			{
				if(this._childs!=null && this._childs.Count>0) 
				{
					currentIdx++;
					string resValue=null;
					if(this.Childs.ContainsKey(nameSpaces[currentIdx])) 
					{
						ResourceNameSpace nameSpace=this.Childs[nameSpaces[currentIdx]] as ResourceNameSpace;
						if(nameSpace!=null) 
						{
							resValue=nameSpace.__GetString(resId,cultureName,nameSpaces,maxIdx,currentIdx);
							if(resValue!=null) 
							{
								return resValue;
							}
						}
					}
				}
				// When no child matches or the deeper search finds nothing, this node's own
				// packages are tried, so the lookup backs off toward the root.
				return this.GetStringIterator(resId,cultureName);
			}
			return null;
		}

		private string GetStringIterator(string resId,string cultureName) 
		{
			if(this._resPkgs!=null)
			{
				foreach(ResourcePackage resPkg in _resPkgs.Values) 
				{
					// Packages are tried in Hashtable order, which is unspecified, and each
					// receives the full dotted id rather than the remaining segments.
					string value=resPkg.GetString(resId,cultureName);
					if(value!=null) 
					{
						return value;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 快速查找资源，只遍历当前资源域
		/// </summary>
		/// <param name="resId"></param>
		/// <param name="cultureName"></param>
		/// <returns></returns>
		public string GetStringQuickly(string resId,string cultureName) 
		{
			return this.GetStringIterator(resId,cultureName);
		}

		/// <summary>
		/// 合并
		/// </summary>
		/// <param name="resNameSpace"></param>
		public void Merge(ref ResourceNameSpace resNameSpace) 
		{
			// Adds only the children and packages whose keys are not already present; existing
			// entries win, and the added objects are shared by reference with the source.
			if(resNameSpace!=null && resNameSpace.Childs!=null) 
			{
				foreach(object obj in resNameSpace.Childs.Values) 
				{
					ResourceNameSpace nameSpace=obj as ResourceNameSpace;
					if(!this._childs.ContainsKey(nameSpace._nameSpace)) 
					{
						this._childs.Add(nameSpace._nameSpace,nameSpace);
					}
				}

				foreach(object obj in resNameSpace._resPkgs.Values) 
				{
					ResourcePackage resPkg=obj as ResourcePackage;
					if(!this._resPkgs.ContainsKey(resPkg.ResFileName)) 
					{
						this._resPkgs.Add(resPkg.ResFileName,resPkg);
					}
				}
			}
		}

		/// <summary>
		/// find the base resource file of the resId
		/// </summary>
		/// <param name="resId"></param>
		/// <returns></returns>
		public string FindBaseResourceFile(string resId) 
		{
			string[] nameSpaces=resId.Split(new char[]{'.'});
			int maxIdx=nameSpaces.Length-1,currentIdx=0;
			string sRtnFile=null;
			if(this._nameSpace==nameSpaces[currentIdx]) 
			{
				bool bSuccess=this.__FindBaseResourceFile(resId,nameSpaces,maxIdx,currentIdx,out sRtnFile);
				if(bSuccess) 
				{
					return sRtnFile;
				}
				return null;
			}
			else 
			{
				bool bSuccess=this.MatchResId(resId,out sRtnFile);
				if(bSuccess) 
				{
					return sRtnFile;
				}
				return null;
			}
		}

		/// <summary>
		/// Follows the same descent as __GetString, but a failure below stops the child search and
		/// falls back to this node's packages.
		/// </summary>
		private bool __FindBaseResourceFile(string resId,string[] nameSpaces,int maxIdx,int currentIdx,out string sResFile) 
		{
			sResFile=null;
			if(currentIdx==maxIdx) 
			{
				return this.MatchResId(resId,out sResFile);
			}
			else if(currentIdx<maxIdx) 
			{
				if(this._childs!=null && this._childs.Count>0) 
				{
					currentIdx++;
					foreach(ResourceNameSpace childNameSpace in this._childs.Values) 
					{
						if(childNameSpace._nameSpace==nameSpaces[currentIdx]) 
						{
							bool bSuccess=childNameSpace.__FindBaseResourceFile(resId,nameSpaces,maxIdx,currentIdx,out sResFile);
							if(!bSuccess) 
							{
								break;
							}
							return true;
						}
					}
				}
				return this.MatchResId(resId,out sResFile);
			}
			return false;
		}
		private bool MatchResId(string resId,out string sFileName) 
		{
			sFileName=null;
			if(this._resPkgs!=null) 
			{
				foreach(ResourcePackage resPkg in _resPkgs.Values) 
				{
					// A zh-CN lookup serves as the presence test; the returned path joins
					// ResFileDir and the file name without adding a separator.
					string value=resPkg.GetString(resId,"zh-CN");
					if(value!=null) 
					{
						sFileName=ResFileDir + resPkg.ResFileName;
						return true;
					}
				}
			}
			return false;
		}
	}
}
