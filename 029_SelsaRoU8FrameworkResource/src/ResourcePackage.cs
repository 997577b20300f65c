/*
 * Represents one .resources file that loads lazily and serves strings for a requested culture.
 * GetString records the access count and time, normalizes the culture name, loads on first use,
 * and reads the string through ResSrvCommon. A successful Load starts a thread that adds the
 * package to the shared cache list. When that list is full, the thread hands the list to the
 * configured replacement strategy instead. GarbagesCollector later reads IsLoaded and
 * AccessTimeLamp and calls AsyncUnLoad on idle packages. Load is guarded by loadLock, while the
 * access-time setter, the counter and UnLoad all lock the package object itself.
 */
using System;
using System.Threading;
using System.Collections;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
    [ComVisible(false)]
    public class ResourcePackage
    {
        private ResourceManager _resMgr;
        /// <summary>
        /// The shared cache list. It is null for packages built with the parameterless constructor,
        /// and UnLoad sets it to null, so such packages are never added to the cache.
        /// </summary>
        private IList _resCache;
        private long _accessCount;
        private bool _isLoaded;
        private object loadLock = new object();

        /// <summary>
        /// Joined directly in front of the file name, so it must end with a path separator.
        /// </summary>
        public string ResFileDir = "";
        private string _resFileName = "";
        /// <summary>
        /// Starts at construction time and is updated on every GetString. GarbagesCollector
        /// measures idle time from this value.
        /// </summary>
        private DateTime _accessTimeLamp = DateTime.Now;

        public ResourcePackage() { }
        public ResourcePackage(IList resCache)
        {
            _resCache = resCache;
        }

        public string ResFileName
        {
            get { return _resFileName; }
            set
            {
                lock (this)
                {
                    _resFileName = value;
                }
            }
        }
        public DateTime AccessTimeLamp
        {
            get { return _accessTimeLamp; }
            set
            {
                lock (this)
                {
                    _accessTimeLamp = value;
                }
            }
        }

        public long AccessCount
        {
            get
            {
                return _accessCount;
            }
        }
        public void AddAccCount()
        {
            lock (this)
            {
                _accessCount++;
            }
        }

        public bool IsLoaded
        {
            get { return _isLoaded; }
        }

        /// <summary>
        /// The check and the load happen together under loadLock, so concurrent first calls create
        /// only one ResourceManager. If the file is missing or creation fails, the package stays
        /// unloaded, and the next GetString tries again.
        /// </summary>
        public void Load()
        {
            lock (loadLock)
            {
                if (_isLoaded)
                    return;

                if (_resMgr == null)
                {
                    // For example, directory D:\U8\Resources\ and name Common give
                    // D:\U8\Resources\Common.resources.
                    string fileName = ResFileDir + _resFileName + ".resources";
                    if (File.Exists(fileName))
                    {
                        try
                        {
                            // Builds a manager that reads name.resources and culture-specific
                            // name.culture.resources files from ResFileDir, using plain
                            // ResourceSet objects.
                            _resMgr = ResourceManager.CreateFileBasedResourceManager(_resFileName, ResFileDir, typeof(System.Resources.ResourceSet));
                            if (_resMgr != null)
                            {
                                _isLoaded = true;
                                // The cache insert runs on its own thread, so Load returns without
                                // waiting for the replacement strategy.
                                if (_resCache != null)
                                {
                                    Thread tmpThread = new Thread(new ThreadStart(PushToCacheThread));
                                    tmpThread.Start();
                                }
                            }
                        }
                        catch (System.Exception e)
                        {
                            string msg = "加载资源" + _resFileName + "失败，原因:" + e.Message;
                            ResSrvCommon.WriteResLog(msg);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Releases the manager's resource sets and clears the loaded flag. It uses lock(this), not
        /// loadLock, so it does not serialize with Load.
        /// </summary>
        public void UnLoad()
        {
            lock (this)
            {
                try
                {
                    _resCache = null;
                    if (_resMgr != null)
                    {
                        _resMgr.ReleaseAllResources();
                        _resMgr = null;
                        ResSrvCommon.WriteResLog("垃圾包" + ResFileName + "卸载完成!");
                    }
                    _isLoaded = false;
                }
                catch (System.Exception e)
                {
                    string msg = "资源文件" + ResFileName + "卸载错误!" + e.Message + e.StackTrace;
                    ResSrvCommon.WriteResLog(msg);
                }
            }
        }

        /// <summary>
        /// Starts UnLoad on a new thread per call and returns immediately. Thread start failures
        /// are only logged.
        /// </summary>
        public void AsyncUnLoad()
        {
            try
            {
                Thread tmpThread = new Thread(new ThreadStart(this.UnLoad));
                tmpThread.Start();
            }
            catch (System.Exception e)
            {
                string msg = "卸载资源" + _resFileName + "失败，原因:{" + e.Message + "}" + e.StackTrace;
                ResSrvCommon.WriteResLog(msg);
            }
        }
        /// <summary>
        /// Returns null when the file cannot be loaded, the id is not found, or any error occurs.
        /// Errors are written to the resource log instead of being thrown.
        /// </summary>
        public string GetString(string resId, string cultureName)
        {
            // Counting and time-stamping happen before loading, so even failed lookups count as
            // access for cache replacement and idle checks.
            AddAccCount();
            AccessTimeLamp = DateTime.Now;
            // A null or blank culture falls back to LocalService.GetLocalID. Three culture names
            // are then normalized to their canonical casing, the same way LocalService does it.
            if (cultureName == null || cultureName.Trim().Length == 0)
            {
                cultureName = LocalService.GetLocalID();
            }
            if (cultureName.ToLower() == "zh-cn")
            {
                cultureName = "zh-CN";
            }
            else if (cultureName.ToLower() == "zh-tw")
            {
                cultureName = "zh-TW";
            }
            else if (cultureName.ToLower() == "en-us")
            {
                cultureName = "en-US";
            }
            
            if (!IsLoaded)
            {
                Load();
            }
            if (_resMgr != null)
            {
                try
                {
                    CultureInfo cultureInfo = LocalService.GetCultureInfo(cultureName);
                    try
                    {
                        ResourceSet rsSet = ResSrvCommon.LoadResourceSet(_resMgr, cultureInfo);
                        // The second argument makes the id lookup ignore letter case.
                        string resStr = rsSet.GetString(resId, true);
                        if (resStr != null)
                        {
                            #region 自定义模式设置 为调试客户化资源文件开启

                            // Appends a line of the form resId,FileName.xml to a fixed file, for
                            // every string found while customization is enabled.
                            if (ResSrvCommon.customizeEnabled)
                            {
                                FileStream fs = new FileStream("c:\\FormAndResourceLog.txt", FileMode.Append, FileAccess.Write);
                                StreamWriter w = new StreamWriter(fs);
                                w.WriteLine(resId + "," + ResFileName+".xml");
                                w.Close();
                            }

                            #endregion
                            return resStr;
                        }
                        else
                            return null;
                    }
                    catch (System.Exception e)
                    {
                        string msg = "取资源" + resId + "[" + ResFileName + " ]出错，原因:{" + e.Message + "}" + e.StackTrace;
                        ResSrvCommon.WriteResLog(msg);
                    }
                }
                catch (System.Exception e)
                {
                    string msg = "[cultureInfo]:"+cultureName+"错误，原因:{" + e.Message + "}" + e.StackTrace;
                    ResSrvCommon.WriteResLog(msg);
                }
            }
            return null;
        }

        /// <summary>
        /// Runs on the thread started by Load. If the package is already in the list, it does
        /// nothing.
        /// </summary>
        private void PushToCacheThread()
        {
            if (this == null)
                return;

            if (_resCache != null)
            {
                if (!_resCache.Contains(this))
                {
                    // When the list holds ResSrvCommon.ResCacheSize entries or more (2000 by
                    // default), the strategy chosen by configuration decides what to replace. The
                    // package is not added directly in that case.
                    if (_resCache.Count >= ResSrvCommon.ResCacheSize)
                    {
                        //调用缓存替换算法替换可以deleted的对象
                        IReplaceStrategy replaceStragegy = ResSrvCommon.GetResReplaceStrategy();
                        if (replaceStragegy != null)
                        {
                            replaceStragegy.ResPkgReplace(ref _resCache, this);
                        }
                    }
                    else
                    {
                        // Uses the same SyncRoot lock that GarbagesCollector.Collect holds while
                        // it walks the list.
                        lock (_resCache.SyncRoot)
                        {                            
                            try
                            {                                
                                _resCache.Add(this);
                            }
                            catch
                            {
                            
                            }
                        }
                    }
                }
            }
        }
    }
}
