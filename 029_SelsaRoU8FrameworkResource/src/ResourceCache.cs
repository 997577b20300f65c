/*
 * Holds the shared list of resource packages and empties it on shutdown. Destroy locks the list,
 * unloads each package and clears the list. An exception stops the loop and is logged rather than
 * thrown, which leaves the list uncleared.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.Resource
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ResourceCache
	{
		private ArrayList _resourcePackages=new ArrayList();

		public ResourceCache()
		{
		
		}


		/// <summary>
		/// 资源缓冲
		/// </summary>
		public ArrayList ResourcePackages
		{
			get{return _resourcePackages;}
			set{_resourcePackages=value;}
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		public void Destroy()
		{
			lock(_resourcePackages.SyncRoot) 
			{
				try 
				{
					if(_resourcePackages!=null)
					{
						if(_resourcePackages.Count>0)
						{
							foreach(object obj in _resourcePackages)
							{
								ResourcePackage pkg = obj as ResourcePackage;
								if(pkg!=null)
									pkg.UnLoad();
							}
						}
						_resourcePackages.Clear();
					}
				}
				catch(Exception ex) 
				{
					string msg = "资源包卸载错误!" + ex.Message + ex.StackTrace;
					ResSrvCommon.WriteResLog(msg);
				}
			}
		}
	}
}
