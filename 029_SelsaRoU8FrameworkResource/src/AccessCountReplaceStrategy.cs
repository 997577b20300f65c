using System;
using System.Collections;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// 资源包替换策略（按访问频率替换）
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
    public class AccessCountReplaceStrategy:IReplaceStrategy
	{
		public AccessCountReplaceStrategy()
		{
			
		}

		#region IReplaceStrategy Members

		/// <summary>
		/// Evicts the package with the lowest access count; among ties the last one in the list
		/// wins. When the cache is empty the new package is not added.
		/// </summary>
		public void ResPkgReplace(ref IList resCache, ResourcePackage newResPkg)
		{
			if(resCache!=null && newResPkg!=null)
			{
				lock(resCache.SyncRoot) 
				{
					if(resCache.Contains(newResPkg))
					{
						return;
					}
					int iCnt=resCache.Count;
					if(iCnt>0) 
					{
						long accessCount=long.MaxValue;
						ResourcePackage findResPkg=null;
						int findIdx=-1;
						for(int i=0;i<iCnt;i++) 
						{
							ResourcePackage resPkg=resCache[i] as ResourcePackage;
							if(resPkg!=null) 
							{
								if(resPkg.AccessCount<=accessCount) 
								{
									accessCount=resPkg.AccessCount;
									findResPkg=resPkg;
									findIdx=i;
								}
							}
						}
						if(findResPkg!=null && findIdx>=0) 
						{
							resCache.RemoveAt(findIdx);
							try 
							{
								resCache.Add(newResPkg);
							} 
							catch 
							{
							}
							// Unloaded after the swap so that the cache never holds a package that
							// is being torn down.
							findResPkg.AsyncUnLoad();
						}
					}
				}
			}
		}

		#endregion
	}
}
