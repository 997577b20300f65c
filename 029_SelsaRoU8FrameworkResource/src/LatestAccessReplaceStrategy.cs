/*
 * Evicts the resource package that has gone longest since its AccessTimeLamp and puts the new
 * package in its place. The whole decision runs under the list's SyncRoot lock, so the removal and
 * the addition happen together. The evicted package is unloaded asynchronously only after it has
 * left the list.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.Resource
{
    /// <summary>
    /// 最老访问资源替换策略。
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class LatestAccessReplaceStrategy : IReplaceStrategy
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public LatestAccessReplaceStrategy()
        {
        }

        /// <summary>
        /// 根据最老访问资源包替换策略替换资源包。
        /// </summary>
        /// <param name="resCache">本地资源位置</param>
        /// <param name="newResPkg">要替换入的资源包位置</param>
        public void ResPkgReplace(ref IList resCache, ResourcePackage newResPkg)
        {
            if (resCache == null || newResPkg == null)
            {
                return;
            }
            lock (resCache.SyncRoot)
            {
                // A package already in the list is neither added twice nor causes an eviction.
                if (resCache.Contains(newResPkg))
                {
                    return;
                }
                //查找最久未使用资源
                int pkgCount = resCache.Count;
                // An empty cache has nothing to evict, so the new package is not added either.
                if (pkgCount > 0)
                {
                    TimeSpan longAccess = new TimeSpan(0);
                    DateTime now = DateTime.Now;

                    ResourcePackage needFreed = null;
                    int needFreedIndex = -1;
                    for (int nCount = 0; nCount < pkgCount; nCount++)
                    {
                        ResourcePackage currentPkg = resCache[nCount] as ResourcePackage;
                        if (currentPkg != null)
                        {
                            TimeSpan currentTS = now - currentPkg.AccessTimeLamp;
                            // The >= makes ties go to the later entry. Example: ages of 10 s, 30 s
                            // and 30 s pick index 2. If every timestamp lies after now, no age
                            // reaches zero and nothing is replaced.
                            if (currentTS >= longAccess)
                            {
                                longAccess = currentTS;
                                needFreed = currentPkg;
                                needFreedIndex = nCount;
                            }
                        }
                    }
                    if (needFreed != null && needFreedIndex >= 0)
                    {
                        resCache.RemoveAt(needFreedIndex);
                        // A failure to add is swallowed, and the evicted package is still
                        // unloaded.
                        try
                        {
                            resCache.Add(newResPkg);
                        }
                        catch
                        {
                        }
                        needFreed.AsyncUnLoad();
                    }
                }
            }
        }
    }
}
