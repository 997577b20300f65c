/*
 * Shared static settings and helpers for the resource framework. Init reads debug flags, log
 * paths, cache size and cache strategy from an XML file under the system directory. It then
 * resolves ResourcePath from a version file plus a registry entry. The log helpers write
 * timestamped lines only when debugging is enabled, and the debug path getters call Init lazily.
 * The rest is string helpers that expand backslash escapes or double single quotes, a ResourceSet
 * loader, and a check of a second XML file that turns on customization logging. Nearly every
 * failure is swallowed and reported through a default or null result, so callers check results
 * rather than catch exceptions.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Resources;
using System.IO;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
    [ComVisible(false)]
	public class ResSrvCommon
	{
		
		public ResSrvCommon()
		{
		}

        /// <summary>
        /// The same file feeds both Init (appSettings) and GetGarbagesCollectNode
        /// (garbagesCollect).
        /// </summary>
        private static string _configFile = System.Environment.SystemDirectory+"\\U8MultiLangFramework\\selsaro.u8.resource.xml";

        /// <summary>
        /// Reloads the file from disk on every call. Returns null if the file is missing,
        /// unreadable, or has no garbagesCollect element under configuration.
        /// </summary>
        public static XmlNode GetGarbagesCollectNode()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(_configFile);

                string nodeXPath = "//" + "configuration/garbagesCollect";
                XmlNode node = doc.DocumentElement.SelectSingleNode(nodeXPath);
                if (node == null)
                {
                    return null;
                }
                return node;
            }
            catch
            {
                return null;
            }
        }

        // 从安装目录信息文件${SysDisk}\U8MultiLangFramework\version中读取到U8主框架的的版本，然后通过当前的版本在注册表中查找到U8资源文件在磁盘的物理绝对路径
        private static readonly string REGPATH_SUFFIX = "\\Install\\CurrentInstPath";
        private static readonly string U8MULTILANGVER_PATH = System.Environment.SystemDirectory + "\\U8MultiLangFramework\\version";
        private static readonly string U8RSRELATIVEPATH = "\\Resources";
        /// <summary>
        /// Filled by GetRegPath just before each use in SetResPath, so it is null until SetResPath
        /// has run far enough.
        /// </summary>
        private static string REGPATH_PREFIX;
		
		/// <summary>
		/// May be called many times, for example from the debug path getters. Only the first run
		/// that gets through the whole appSettings loop sets alreadyInited, and later calls return
		/// early.
		/// </summary>
		public static void Init()
		{
            // Recomputed on every call, before the early return, so customization follows the
            // other config file even after initialization.
            customizeEnabled = NeedCustomize();

            if (alreadyInited)
                return;
            string iniFile = _configFile;
            try 
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(iniFile);
                
                XmlNode node = doc.DocumentElement.SelectSingleNode("//configuration/appSettings");
                // If appSettings is missing, node is null and this throws. The catch below
                // swallows it, alreadyInited stays false, and the next Init call reads the file
                // again.
                foreach (XmlNode n in node.ChildNodes)
                {
                    if (n.NodeType == XmlNodeType.Element && n.LocalName == "add")
                    {
                        XmlAttribute attribKey = n.Attributes["key"];
                        if (attribKey != null)
                        {
                            // Inside the switch, continue skips to the next add element of the
                            // foreach. Unknown keys and missing value attributes are ignored.
                            switch (attribKey.Value)
                            {
                                case "debugEnabled":
                                    XmlAttribute attribV1 = n.Attributes["value"];
                                    if (attribV1 == null)
                                        continue;
                                    try
                                    {
                                        // Any value other than "true" or "false" in any letter
                                        // case fails to parse and turns debugging off.
                                        _needDebug = bool.Parse(attribV1.Value);
                                    }
                                    catch
                                    {
                                        _needDebug = false;
                                    }
                                    break;
                                case "enumDebug":
                                    XmlAttribute attribV2 = n.Attributes["value"];
                                    if (attribV2 == null)
                                        continue;

                                    _enumDebugPath = attribV2.Value;
                                    break;
                                case "resDebug":
                                    XmlAttribute attribV3 = n.Attributes["value"];
                                    if (attribV3 == null)
                                        continue;

                                    _resDebugPath = attribV3.Value;
                                    break;
                                case "resCacheSize":
                                    XmlAttribute attribV4 = n.Attributes["value"];
                                    if (attribV4 == null)
                                        continue;

                                    try
                                    {
                                        // A non-numeric size keeps the current ResCacheSize, which
                                        // defaults to 2000.
                                        ResCacheSize = long.Parse(attribV4.Value);
                                    }
                                    catch
                                    {
                                        continue;
                                    }
                                    break;
                                case "resCacheStrategy":
                                    XmlAttribute attribV8 = n.Attributes["value"];
                                    if (attribV8 == null)
                                        continue;
                                    // Matches the enum member names exactly and with the same
                                    // case. Any other text falls back to ACCESSCOUNT.
                                    if (attribV8.Value == ResCacheStrategy.ACCESSCOUNT.ToString())
                                    {
                                        CacheStrategy = ResCacheStrategy.ACCESSCOUNT;
                                    }
                                    else if (attribV8.Value == ResCacheStrategy.LATESTTIME.ToString())
                                    {
                                        CacheStrategy = ResCacheStrategy.LATESTTIME;
                                    }
                                    else
                                    {
                                        CacheStrategy = ResCacheStrategy.ACCESSCOUNT;
                                    }
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                }
                // SetResPath runs only after a complete, exception-free pass over appSettings.
                alreadyInited = true;
                SetResPath();
            }
            catch
            {
            }
		}
        private static bool _needDebug = false;
        private static string _enumDebugPath = "";
        private static string _resDebugPath = "";
        private static bool alreadyInited = false;
         

        public static bool NeedDebug
        {
            get
            {      
                return _needDebug;
            }
        }
        /// <summary>
        /// When debugging is on but either path is blank, it calls Init before returning. Because
        /// Init returns early once initialized, a blank path is not re-read after the first
        /// successful Init.
        /// </summary>
        public static string EnumDebugPath
        {
            get 
            {
                if (_needDebug)
                {
                    if (_enumDebugPath == null || _enumDebugPath.Trim().Length == 0 || _resDebugPath == null || _resDebugPath.Trim().Length == 0)
                    {
                        Init();
                    }
                    return _enumDebugPath;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Same lazy-Init rule as EnumDebugPath, and it checks both paths, not just the resource
        /// path.
        /// </summary>
        public static string ResDebugPath
        {
            get
            {
                if (_needDebug)
                {
                    if (_enumDebugPath == null || _enumDebugPath.Trim().Length == 0 || _resDebugPath == null || _resDebugPath.Trim().Length == 0)
                    {
                        Init();
                    }
                    return _resDebugPath;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Opens the file in append mode, creating it if needed. It writes one line prefixed with a
        /// bracketed local timestamp that includes milliseconds. Any I/O error is ignored, so
        /// logging never throws to the caller.
        /// </summary>
        private static void WriteLog(string msg, string filePath)
        {
            try
            {
                FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write);
                StreamWriter w = new StreamWriter(fs);
                string fmtStr = "yyyy-MM-dd HH:mm:ss fff";
                w.WriteLine("[" + DateTime.Now.ToString(fmtStr) + "]" + msg);
                w.Close();
                fs.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Separate locks mean enum and resource logging serialize independently. Two threads
        /// writing the same log file never interleave.
        /// </summary>
        private static object theEnumLock = new object();
        private static object theResLock = new object();

        public static void WriteEnumLog(string msg)
        {
            lock (theEnumLock)
            {
                // NeedDebug is checked first. When debugging is off, the path getter is not
                // consulted and nothing is written.
                if (NeedDebug && EnumDebugPath != null && EnumDebugPath.Trim().Length > 0)
                {
                    WriteLog(msg, EnumDebugPath);
                }
            }
        }
        public static void WriteResLog(string msg)
        {
            lock (theResLock)
            {
                if (NeedDebug && ResDebugPath != null && ResDebugPath.Trim().Length > 0)
                {
                    WriteLog(msg, ResDebugPath);
                }
            }
        }
        /// <summary>
        /// Cache capacity in packages, overridable through the resCacheSize key. PushToCacheThread
        /// compares the cache count against it.
        /// </summary>
        public static long ResCacheSize = 2000;
        public static ResCacheStrategy CacheStrategy = ResCacheStrategy.ACCESSCOUNT;

        /// <summary>
        /// Creates a new strategy object per call. Every value other than ACCESSCOUNT selects the
        /// latest-access strategy.
        /// </summary>
        public static IReplaceStrategy GetResReplaceStrategy()
        {
            switch (CacheStrategy)
            {
                case ResCacheStrategy.ACCESSCOUNT:
                    return new AccessCountReplaceStrategy();
                default:
                    return new LatestAccessReplaceStrategy();
            }
        }

        /// <summary>
        /// 获取注册表项的正确路径
        /// </summary>
        private static void GetRegPath()
        {
            // Chooses the Wow6432Node prefix only when PROCESSOR_ARCHITEW6432 contains "IA64". In
            // every other case, including an unset variable, it uses the plain prefix.
            try
            {
                string platformInfo = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
                if (platformInfo != null && platformInfo.IndexOf("IA64") >= 0)
                {
                    REGPATH_PREFIX = "SOFTWARE\\Wow6432Node\\SelsaRo\\WF\\";
                }
                else
                {
                    REGPATH_PREFIX = "SOFTWARE\\SelsaRo\\WF\\";
                }
            }
            catch
            {
                REGPATH_PREFIX = "SOFTWARE\\SelsaRo\\WF\\";
            }
        }

        /// <summary>
        /// 设置资源文件的读取路径
        /// </summary>
        public static void SetResPath()
        {
            // Example: version "10.1" gives key SOFTWARE\SelsaRo\WF\10.1\Install\CurrentInstPath.
            // A value of "D:\U8" then gives ResourcePath "D:\U8\Resources".
            try 
            {
                //首先读取文件. ${SysDisk}\U8MultiLangFramework\version中读取到U8主框架的版本
                string u8Version = GetU8Version();

                // With no version found, ResourcePath keeps whatever value it had before.
                if (u8Version == null || u8Version.Trim().Length == 0)
                    return;

                //然后根据获得的U8主框架的版本号去注册表中查找资源文件的物理绝对路径
                GetRegPath();
                // The version is trimmed before being placed between the prefix and the fixed
                // install-path suffix.
                string regPath = REGPATH_PREFIX + u8Version.Trim() + REGPATH_SUFFIX;
                string regVal = ReadRegVal(regPath);
                if (regVal != null && regVal.Trim().Length > 0)
                {
                    regVal = regVal.Trim();
                    regVal += U8RSRELATIVEPATH;
                }

                // If the registry key or its default value is missing, regVal is null here, and
                // ResourcePath becomes null rather than empty.
                ResourcePath = regVal;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 从版本信息文件中读取版本号
        /// </summary>
        /// <returns>版本号</returns>
        private static string GetU8Version()
        {
            // Scans for the line "version =" only after the "[selsaro.u8]" section header has
            // been seen. Example: "version = 10.1" returns "10.1".
            if (!File.Exists(U8MULTILANGVER_PATH))
                return null;

            // Stays null when the file is empty or no matching line follows the section header. In
            // those cases SetResPath gets null and stops.
            string strRead = null;

            FileStream fs = new FileStream(U8MULTILANGVER_PATH, FileMode.Open, FileAccess.Read);
            if (fs != null && fs.Length > 0)
            {
                StreamReader sr = new StreamReader(fs);
                
                // Once the header is seen, the flag is never reset. A matching line in a later
                // section also counts.
                int needParse = 0;

                string version = "version =";
                while ((strRead = sr.ReadLine()) != null)
                {
                    string line = strRead.Trim();
                    if (line.Length > 0)
                    {
                        if (line == "[selsaro.u8]")
                        {
                            needParse = 1;
                        }

                        // The prefix must match exactly, spaces included. "version=10.1" without
                        // spaces around the equals sign is not recognized.
                        if (needParse == 1 && line.StartsWith(version))
                        {
                            int len = version.Length;
                            strRead = line.Substring(len).Trim();
                            break;
                        }
                   }
                }
                sr.Close();
                fs.Close();
            }

            return strRead;
        }

        /// <summary>
        /// 读取注册表项中的值
        /// </summary>
        /// <param name="subKey">项路径</param>
        /// <returns>注册表项中的值</returns>
        private static string ReadRegVal(string subKey)
        {
            try
            {
                // Looks only under HKEY_LOCAL_MACHINE and reads the key's default (unnamed) value.
                using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine)
                {
                    using (Microsoft.Win32.RegistryKey key = regKey.OpenSubKey(subKey))
                    {
                        // Returns null when the key or its default value does not exist. A
                        // non-string value makes the cast throw, and that also ends in null.
                        if (key != null && key.GetValue(null) != null)
                        {
                            return (string)key.GetValue(null);
                        }
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }


        //U8资源文件绝对地址的前缀
        public static string ResourcePath = "";
		
		/// <summary>
		/// Converts the name through the shared CultureInfo cache, so a given name builds its
		/// CultureInfo once.
		/// </summary>
		public static ResourceSet LoadResourceSet(ResourceManager rsMng, string cultureName)
		{
			CultureInfo cultureInfo = LocalService.GetCultureInfo(cultureName);
            return LoadResourceSet(rsMng, cultureInfo);
		}

        public static ResourceSet LoadResourceSet(ResourceManager rsMng, CultureInfo cultureInfo)
        {
            // Passing true twice lets the ResourceManager load the set if it is not loaded yet,
            // and fall back to parent cultures when the exact one has no resources.
            return rsMng.GetResourceSet(cultureInfo, true, true);
        }


        /// <summary>
        /// Turns two-character escapes \r, \n and \t into real carriage-return, newline and tab
        /// characters. For example, the text a\nb becomes a, a line break, then b. The output is
        /// never longer than the input, so a buffer of the input length is enough. A null input
        /// throws on Length.
        /// </summary>
        public static string ReplaceSymbol(string inputStr)
        {
            int befLen = inputStr.Length;
            if (befLen > 0)
            {
                char[] tmpArr = new char[befLen];
                int i = 0;
                int j = i + 1;
                int k = 0;
                // Position of the most recent backslash that is followed by another backslash, or
                // -1 if none has been seen yet.
                int n = -1;
                while (k < befLen && i < befLen)
                {
                    if (inputStr[i] == '\\' && j < befLen)
                    {
                        if (inputStr[j] == 'r')
                        {
                            // An escape letter directly after a doubled backslash is not
                            // converted. The second backslash is dropped and the letter is copied
                            // as-is, so \\n (three characters) comes out as \n (two characters).
                            if (i != (n + 1) || n < 0)
                            {
                                tmpArr[k] = '\r';
                                k++;
                                i += 2;
                                j += 2;
                                continue;
                            }
                            else
                            {
                                i++;
                                j++;
                                continue;
                            }
                        }
                        if (inputStr[j] == 'n')
                        {
                            if (i != (n + 1) || n < 0)
                            {
                                tmpArr[k] = '\n';
                                k++;
                                i += 2;
                                j += 2;
                                continue;
                            }
                            else
                            {
                                i++;
                                j++;
                                continue;
                            }
                        }
                        if (inputStr[j] == 't')
                        {
                            if (i != (n + 1) || n < 0)
                            {
                                tmpArr[k] = '\t';
                                k++;
                                i += 2;
                                j += 2;
                                continue;
                            }
                            else
                            {
                                i++;
                                j++;
                                continue;
                            }
                        }
                        if (inputStr[j] == '\\')
                        {
                            // Records the doubled backslash so the next step can tell that the
                            // following backslash is escaped.
                            n = i;
                        }
                    }
                    tmpArr[k] = inputStr[i];
                    k++;
                    i++;
                    j++;

                }
                // Only the first k characters were filled, because each converted escape shrinks
                // two input characters to one.
                return new string(tmpArr, 0, k); ;
            }
            else
                return inputStr;
        }

        /// <summary>
        /// Doubles a single quote for use in SQL literals. Example: it's gives it''s, and a quote
        /// next to another quote is doubled too. A quote at the very end is always doubled.
        /// </summary>
        public static string ReplaceSymbolForSQLScript(string inputStr)
        {
            int befLen = inputStr.Length;
            if (befLen > 0)
            {
                // Each input character produces at most two output characters, so twice the input
                // length always fits.
                char[] tmpArr = new char[befLen * 2];
                int i = 0;
                int k = 0;
                int j = i + 1;
                while (i < befLen && k < befLen * 2)
                {
                    tmpArr[k] = inputStr[i];
                    // insertFlag starts true and is only ever set to true again below, so every
                    // single quote gets a second quote written right after it. For example, ''
                    // becomes four quotes.
                    if (inputStr[i] == '\'')
                    {
                        bool insertFlag = true;
                        if (j < befLen)
                        {
                            if (inputStr[j] != '\'')
                            {
                                if (i == 0)
                                {
                                    insertFlag = true;
                                }
                                else
                                {
                                    if ((i - 1) >= 0 && inputStr[i - 1] != '\'')
                                    {
                                        insertFlag = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            insertFlag = true;
                        }

                        if (insertFlag == true)
                        {
                            k++;
                            tmpArr[k] = '\'';
                        }
                    }
                    i++;
                    j++;
                    k++;
                }
                return new string(tmpArr, 0, k); ;
            }
            else
                return inputStr;
        }

        public static readonly string RESOURCECONFIGFILE = "Resources.Config.xml";
        #region 设置资源文件自定义的路径地址等参数

        /// <summary>
        /// Path relative to the system directory. The file is read once into mlCfgDom by
        /// LoadMultiLangConfigFile.
        /// </summary>
        private static string mlCfgFile = "\\U8MultiLangFramework\\MultiLangPkg.config.xml";
        /// <summary>
        /// Cached parsed document. It stays null after a failed load, so NeedCustomize tries to
        /// load the file again on its next call.
        /// </summary>
        private static System.Xml.XmlDocument mlCfgDom = null;
        /// <summary>
        /// Set by Init. When true, ResourcePackage.GetString appends each successful lookup to a
        /// text file.
        /// </summary>
        public static bool customizeEnabled = false;
        private static bool LoadMultiLangConfigFile()
        {
            try
            {
                string fileName = System.Environment.SystemDirectory + mlCfgFile;
                mlCfgDom = new System.Xml.XmlDocument();
                mlCfgDom.Load(fileName);
                return true;
            }
            catch 
            {            
                mlCfgDom = null;
                return false;
            }
        }
        private static bool NeedCustomize()
        {
            try
            {
                if (mlCfgDom == null)
                {
                    if (!LoadMultiLangConfigFile())
                        return false;
                }

                // Only an enabled attribute equal to the lowercase text "true" turns customization
                // on. A missing element or any other value leaves it off.
                string xpath = "/configuration/resCustomize[@enabled='true']";
                System.Xml.XmlNode tmpNode = mlCfgDom.DocumentElement.SelectSingleNode(xpath);

                if (tmpNode == null)
                {
                    return false;
                }
                
                return true;
            }
            catch 
            {           
                return false;
            }
        }
        #endregion
    }
}
