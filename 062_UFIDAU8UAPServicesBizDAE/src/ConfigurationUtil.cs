/*
 * Builds and holds, as one process-wide object, two name-keyed tables of registration entries:
 * querists, each with its setting type, and processors, each with a setting type and a
 * supported-source kind. Refresh empties the tables and registers three built-in querists. It then
 * reads log settings from the machine registry. Configure adds or replaces entries from an XML
 * file without clearing the tables first, so calling Refresh afterwards drops whatever Configure
 * loaded. The Get methods look entries up by exact name and return null, or throw for the support
 * type, when no entry exists.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using Microsoft.Win32;


namespace UFIDA.U8.UAP.Services.BizDAE
{
    /// <summary>
    /// 配置信息获取类，要求public访问获取信息（提升性能），若需要修改配置，调用Configure()方法
    /// </summary>
    public class ConfigurationUtil
    {
        /// <summary>
        /// Maps querist name to DataQueristRegistItem; Refresh replaces this table with a new empty
        /// one.
        /// </summary>
        private Hashtable _htQuerists;
        /// <summary>
        /// Maps processor name to DataProcessorRegistItem; no processor is registered by Refresh,
        /// so entries come only from Configure or RegisterProcessor.
        /// </summary>
        private Hashtable _htProcessors;
        private Hashtable _otherInfos;
        /// <summary>
        /// Set from the registry by GetLogSettingInfo; a value placed here through the setter lasts
        /// until the next Refresh.
        /// </summary>
        private bool _enableLog;
        private string _logFile;
        /// <summary>
        /// The single shared instance, created on first use of Instance.
        /// </summary>
        private static ConfigurationUtil _util;

        /// <summary>
        /// 是否打开日志。
        /// </summary>
        public bool EnableLog
        {
            get{ return _enableLog; }
            set{ _enableLog=value; }
        }

        /// <summary>
        /// 日志文件。
        /// </summary>
        public string LogFile
        {
            get{ return _logFile; }
            set{ _logFile=value; }
        }

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static ConfigurationUtil Instance
        {
            get
            {
                // Created lazily, so the first read of Instance runs Refresh and therefore touches
                // the registry.
                if (_util==null)
                {
                    _util=new ConfigurationUtil();
                }
                return _util;
            }
        }

        /// <summary>
        /// Private so that Instance is the only way to get an object; the tables are ready as soon
        /// as construction ends.
        /// </summary>
        private ConfigurationUtil()
        {
            this.Refresh();
        }

        #region Querist信息获取
        /// <summary>
        /// 注册数据处理器
        /// </summary>
        /// <param name="item">DataQueristRegistItem项目</param>
        public void RegisterQuerist(DataQueristRegistItem item)
        {
            // Assigning through the indexer means a second item with the same name replaces the
            // first instead of throwing; a null Name throws because Hashtable keys cannot be null.
            this._htQuerists[item.Name]=item;
        }

        /// <summary>
        /// 获得数据处理器类型
        /// </summary>
        /// <param name="name">数据处理器名称</param>
        /// <returns>处理器类型</returns>
        public Type GetQueristType(string name)
        {
            // Returns null both for an unknown name and for an entry whose querist type could not
            // be resolved.
            DataQueristRegistItem item=this.GetQueristRegistInfo(name);
            if(item!=null)
                return item.QueristType;
            
            return null;
        }

        /// <summary>
        /// 获得数据过滤设置的类型
        /// </summary>
        /// <param name="name">数据处理器名称</param>
        /// <returns>数据过滤设置的类型</returns>
        public Type GetQuerySettingType(string name)
        {
            DataQueristRegistItem item=this.GetQueristRegistInfo(name);
            if(item!=null)
                return item.SettingType;
			
            return null;
        }

        /// <summary>
        /// 获得数据处理器的注册信息
        /// </summary>
        /// <param name="name">数据处理器名称</param>
        /// <returns>数据处理器的注册信息</returns>
        public DataQueristRegistItem GetQueristRegistInfo(string name)
        {
            // Hashtable returns null for a missing key and the as-cast keeps it null; keys match
            // case-sensitively, so "erquerist" does not find "ERQuerist".
            DataQueristRegistItem item=this._htQuerists[name] as DataQueristRegistItem;
            
            return item;			
        }
        
        #endregion
        
        #region Processor注册信息获取
        /// <summary>
        /// 注册Processor
        /// </summary>
        /// <param name="item"></param>
        public void RegisterProcessor(DataProcessorRegistItem item)
        {
            this._htProcessors[item.Name]=item;
        }

        /// <summary>
        /// 获得Processor对象类型
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Type GetProcessorType(string name)
        {
            DataProcessorRegistItem item=this.GetProcessorRegisteInfo(name);
            if(item!=null)
                return item.ProcessorType;
            
            return null;
        }

        /// <summary>
        /// 获得Process对象使用的Setting类型
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Type GetProcessSettingType(string name)
        {
            DataProcessorRegistItem item=this.GetProcessorRegisteInfo(name);
            if(item!=null)
                return item.SettingType;
			
            return null;
        }

        /// <summary>
        /// 获取Processor支持的数据源类型
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataProcessorSupportTypeEnum GetProcessorSupportType(string name)
        {
            // There is no null check here, so the name must already be registered or reading
            // SupportType throws a NullReferenceException.
            DataProcessorRegistItem item=this.GetProcessorRegisteInfo(name);

            return item.SupportType;
        }


        private DataProcessorRegistItem GetProcessorRegisteInfo(string name)
        {
            DataProcessorRegistItem item=this._htProcessors[name] as DataProcessorRegistItem;
            
            return item;			
        }

        #endregion
        
        #region 配置信息刷新
        /// <summary>
        /// 刷新配置
        /// </summary>
        public void Refresh()
        {
            // All three tables are rebuilt, which discards every entry added earlier by Configure
            // or by the Register methods.
            this._htQuerists=new Hashtable();
            this._htProcessors=new Hashtable();
            this._otherInfos=new Hashtable();

            // Type.GetType with an assembly-qualified name returns null when that assembly cannot
            // be loaded, so the entry is still registered but with a null QueristType; the setting
            // type comes from typeof and is always set.
            this.RegisterQuerist(new DataQueristRegistItem("ERQuerist",
                                Type.GetType("UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.ERQuerist,UFIDA.U8.UAP.Services.BizDAE.DBServices"),
                                typeof(UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting),
                                "实体关系查询器"));	
																
			this.RegisterQuerist(new DataQueristRegistItem("SQLQuerist",
								Type.GetType("UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.SQLQuerist,UFIDA.U8.UAP.Services.BizDAE.DBServices"),
								typeof(UFIDA.U8.UAP.Services.BizDAE.Elements.SQLQuerySetting),
								"SQLScriptID/SQL/存储过程源数据抽取器"));	
			this.RegisterQuerist(new DataQueristRegistItem("CustomQuerist",
								 Type.GetType("UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.CustomQuerist,UFIDA.U8.UAP.Services.BizDAE.DBServices"),
								 typeof(UFIDA.U8.UAP.Services.BizDAE.Elements.CustomQuerySetting),
								 "自定义源数据抽取器，报表专用！"));                
			              
			// 日志配置相关信息
			this.GetLogSettingInfo();


		}

        
		/// <summary>
		/// 根据指定文件进行配置文件的初始化
		/// </summary>
		/// <param name="path"></param>
        public void Configure(string path)
        {
            // Reads querist and processor entries from the given file and registers each on top of
            // the current tables; entries not named in the file are kept.
            XmlDocument doc=new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            doc.XmlResolver=null;
            
            doc.Load(path);
            
            // Only dataQuerist elements at exactly this path count; elements elsewhere in the file
            // are ignored.
            string xpath="//configuration/u8.uap.services/bizDAE/globalSet/dataQueries/dataQuerist";
            XmlNodeList nodes=doc.SelectNodes(xpath);
            foreach (XmlNode node in nodes)                
            {
                DataQueristRegistItem item=new DataQueristRegistItem();
				
                // The name attribute is required: when it is missing, Attributes["name"] is null
                // and this line throws.
                item._name=node.Attributes["name"].Value;
                if(node.Attributes["description"]!=null)
                {
                    item._description=node.Attributes["description"].Value;
                }
            
                // Only element children are examined; text and comments are skipped, unknown
                // element names are ignored, and if an element repeats, the last one wins.
                foreach (XmlNode subNode in node.ChildNodes)
                {
                    if(subNode is XmlElement)
                    {
                        if(subNode.Name=="dataQuerysetting" && subNode.Attributes["type"]!=null)
                        {
                            // An unresolvable type string leaves this field null rather than
                            // failing the load.
                            item._settingType=Type.GetType(subNode.Attributes["type"].Value);
                        }
                        if(subNode.Name=="querist" && subNode.Attributes["type"]!=null)
                        {
                            item._queristType=Type.GetType(subNode.Attributes["type"].Value);
                        }

                    }
                }
                // An entry with the same name as a built-in querist replaces it.
                this.RegisterQuerist(item);
            }
            
            xpath="//configuration/u8.uap.services/bizDAE/globalSet/dataProcessores/dataProcessor";
            nodes=doc.SelectNodes(xpath);
            foreach (XmlNode node in nodes)
            {
                // The support type starts as Query and changes only if a support element with a
                // value attribute is present.
                DataProcessorRegistItem item=new DataProcessorRegistItem();
				
                item._name=node.Attributes["name"].Value;
                if(node.Attributes["description"]!=null)
                {
                    item._description=node.Attributes["description"].Value;
                }
            
                foreach (XmlNode subNode in node.ChildNodes)
                {
                    if(subNode is XmlElement)
                    {
                        if(subNode.Name=="processSetting" && subNode.Attributes["type"]!=null)
                        {
                            item._settingType=Type.GetType(subNode.Attributes["type"].Value);
                        }
                        if(subNode.Name=="processor" && subNode.Attributes["type"]!=null)
                        {
                            item._processorType=Type.GetType(subNode.Attributes["type"].Value);
                        }
                        if(subNode.Name=="support" && subNode.Attributes["value"]!=null)
                        {
                            // Enum.Parse matches names case-sensitively and throws
                            // ArgumentException for an unknown name, which aborts the rest of
                            // Configure; entries registered before that point stay.
                            item._supportType=(DataProcessorSupportTypeEnum)Enum.Parse(
                                typeof(DataProcessorSupportTypeEnum),subNode.Attributes["value"].Value);
                        }
                    }
                }
                this.RegisterProcessor(item);
            }
          
            
      
            
        }
        #endregion

        
        #region Private Methods
        /// <summary>
        /// 从注册表中获取日志相关的配置信息
        /// </summary>
        private void GetLogSettingInfo()
        {
            
            // When the key is missing, logging is turned off and the log path falls back to the
            // install-based default.
            RegistryKey regKey=Registry.LocalMachine.OpenSubKey("SOFTWARE\\SelsaRo\\WF\\UAP\\BizDAE");
            
            if(regKey==null)
            {
               
                EnableLog=false;
                LogFile=GetDefaultLogFilePath();
                return;
            }

            // GetValue returns null for a missing value, and the as-cast also gives null for
            // non-string data such as a DWORD.
            string enableLog=regKey.GetValue("EnableLog") as string;
            try
            {
                // Convert.ToBoolean gives false for a null string and accepts "true"/"false" in
                // any case; any other text throws FormatException, which is swallowed, so
                // EnableLog keeps its previous value.
                EnableLog=Convert.ToBoolean(enableLog);
            }
            catch{}

            string logFile=regKey.GetValue("LogFile") as string;
            // If the value is absent, LogFile keeps whatever it held before (null on the first
            // load) and does not get the default path.
            if(logFile!=null)        
            {
                LogFile=logFile;
            }
        }

        /// <summary>
        /// 获取默认的日志文件
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultLogFilePath()
        {

            // For example, an install path of C:\App gives C:\App\Logs\BizDAE.log.
            return GetU8InstallPath()+"\\Logs\\BizDAE.log";
        }

        /// <summary>
        /// 获取u8路径
        /// </summary>
        /// <returns></returns>
        public static string GetU8InstallPath()
        {
            RegistryKey rk=Registry.LocalMachine.OpenSubKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath");
            if (rk != null)
            {
                // An empty name reads the key's default (unnamed) value.
                return (string)rk.GetValue("");
            }
            // Used only when the registry key cannot be opened.
            return @"D:\U8Soft";
        }
        #endregion
        
        #region InnerType Definition 
        /// <summary>
        /// DataQuerist注册信息格式
        /// </summary>
        public class DataQueristRegistItem
        {
            /// <summary>
            /// The fields are internal so that Configure can fill an item one field at a time;
            /// outside the assembly the item is read-only.
            /// </summary>
            internal string _name;
            internal Type _queristType;
            internal Type _settingType;
            internal string _description;
            public Type QueristType{get{return this._queristType;}}
            public Type SettingType{get{return this._settingType;}}
            public string Description{get{return this._description;}}
            public  string Name{get{return this._name;}}
            /// <summary>
            /// Types stay null until Configure finds matching child elements.
            /// </summary>
            public DataQueristRegistItem()
            {
                this._name=string.Empty;
                this._description=string.Empty;
                this._queristType=null;
                this._settingType=null;
            }
            public DataQueristRegistItem(string name,Type queristType,Type settingType,string description)
            {
                this._name=name;
                this._description=description;
                this._queristType=queristType;
                this._settingType=settingType;
            }
        }

        /// <summary>
        /// Data Processor 的注册信息格式
        /// </summary>
        public class DataProcessorRegistItem
        {
            /// <summary>
            /// Same shape as the querist item, plus the kind of data source the processor supports.
            /// </summary>
            internal string _name;
            internal Type _processorType;		
            internal Type _settingType;
            internal DataProcessorSupportTypeEnum _supportType;
            internal string _description;
            public DataProcessorSupportTypeEnum SupportType{get{return this._supportType;}}
            public Type ProcessorType{get{return this._processorType;}}
            public Type SettingType{get{return this._settingType;}}
            public string Description{get{return this._description;}}
            public  string Name{get{return this._name;}}
            public DataProcessorRegistItem()
            {
                this._name=string.Empty;
                this._description=string.Empty;
                this._processorType=null;
                this._settingType=null;
                // Query is the support type an item has when the configuration gives no support
                // element.
                this._supportType=DataProcessorSupportTypeEnum.Query;                
            }
            public DataProcessorRegistItem(string name,Type processorType,Type settingType,DataProcessorSupportTypeEnum supportType,	string description)
            {
                this._name=name;
                this._description=description;
                this._processorType=processorType;
                this._settingType=settingType;
                this._supportType=supportType;
            }

        }
        #endregion
    }
}
