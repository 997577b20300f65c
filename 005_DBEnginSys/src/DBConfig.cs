/*
 * Builds the ordered list of databases to upgrade, with the SQL script files for each, from XML
 * config files in the setup path's Admin\UFDBTMP folder. GetConfig chooses the config files for
 * the question ID and reads each one into six template Database objects, routing by element name.
 * CreateDatabase then expands these templates into databaseList. It adds one data database per
 * name in UFDataList and one meta database per distinct three-character segment of those names.
 * SetupPath and UFDataList must be set before GetConfig, because the script folder and the
 * expansion both come from them.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;

namespace DBEnginSys
{
	public class DBConfig
	{
		/// <summary>
		/// Selects which dash-separated piece GetNamePart returns; the enum value is only a
		/// selector, not the split index.
		/// </summary>
		private enum FilePart
		{
			Number=0,
			CreateDate,
			QuestionID
		};

		private ArrayList ufDataList=null;
		private string setupPath="";
		private string scriptPath="";
		private const string systemDBName="UFSystem";
		private const string workflowDBName="u8workflow";
		ArrayList databaseList=null;
		private const string momDBName="UFMOM";
		private const string ufReportDBName="UFReport";

		/// <summary>
		/// Six template databases: only ufsystem, u8workflow, ufmom and ufreport get fixed names,
		/// while ufdata and ufmeta serve as patterns that CreateDatabase renames per instance.
		/// </summary>
		Database ufsystem=new Database();
		Database ufdata=new Database();
		Database ufmeta=new Database();
		Database u8workflow=new Database();
		Database ufmom=new Database();
		Database ufreport=new Database();

		public string SetupPath
		{
			set
			{
				setupPath =value;				
			}
			get
			{
				return setupPath;
			}
		}
		
		private string questionID="";
		private ArrayList _configFiles=null;

		public ArrayList UFDataList
		{
			set
			{
				ufDataList=value;
			}
			get
			{
				return ufDataList;
			}
		}

		public ArrayList DatabaseList
		{
			get
			{
				return databaseList;
			}
		}

		public ArrayList ConfigFiles
		{
			get{return _configFiles;}
		}

		public DBConfig(string questionid)
		{
			// Lowered and trimmed so the "all" test and file name matching ignore case and
			// surrounding spaces.
			questionID =questionid.Trim().ToLower();
			InitDatabase();
		}

		private void InitDatabase()
		{
			ufsystem.DBName =systemDBName;
			u8workflow.DBName =workflowDBName;
			ufmom.DBName =momDBName;
			ufreport.DBName=ufReportDBName;
		}
		
		public void GetConfig()
		{
			string file="";
			// scriptPath is set only here, so GetConfigFiles, AddFiles and FileISNeed resolve
			// files against it only after GetConfig has started.
			scriptPath=setupPath+"\\Admin\\UFDBTMP\\";
			try
			{
				_configFiles=GetConfigFiles();
				Common.WriteServieLog("当前问题号为:"+questionID+" 配置文件数量为:"+_configFiles.Count.ToString());
				for(int i=0;i<_configFiles.Count;i++)
				{					
					file=scriptPath+_configFiles[i].ToString();
					// Files are read in the order GetConfigFiles returns, and each appends to the
					// same template databases, so script order follows config order.
					AddFileToArrayList(file);
				}
				// Runs even when no config file was found; the templates then receive nothing in
				// SqlFiles.
				CreateDatabase();
			}
			catch(Exception exc)
			{
				throw exc;
			}
		}

		private void AddFileToArrayList(string file)
		{
			XmlDocument doc=new XmlDocument();
			doc.Load(file);
			XmlNode node=doc.DocumentElement;
			// Only direct children of the root are read, matched case-insensitively, and unknown
			// names are skipped; each "...dll" variant feeds the same database as its plain name.
			foreach(XmlNode configNode in  node.ChildNodes)
			{
				switch(configNode.Name.ToLower())
				{
					case "ufsystem":
						AddFiles(configNode,ref ufsystem,false);
						break;
					case "ufdata":
						AddFiles(configNode,ref ufdata,false);
						break;
					case "ufmeta":
						AddFiles(configNode,ref ufmeta,false);
						break;
					case workflowDBName:
						AddFiles(configNode,ref u8workflow,false);
						break;
					case "ufmom":
						AddFiles(configNode,ref ufmom,false);
						break;
					case "ufreport":
						AddFiles(configNode,ref ufreport,false);
						break;
					case "ufdatadll":
						AddFiles(configNode,ref ufdata,true);
						break;
					case "ufsystemdll":
						AddFiles(configNode,ref ufsystem,true);
						break;
					case "ufmetadll":
						AddFiles(configNode,ref ufmeta,true);
						break;
					case "u8workflowdll":
						AddFiles(configNode,ref u8workflow,true);
						break;
					case "ufmomdll":
						AddFiles(configNode,ref ufmom,true);
						break;
					case "ufreportdll":
						AddFiles(configNode,ref ufreport,true);
						break;
				}
			}
		}
		
		private void CreateDatabase()
		{
			// Resulting order is ufsystem, then each data database followed by its meta database
			// the first time its segment appears, then u8workflow, ufmom and ufreport.
			databaseList=new ArrayList();
			databaseList.Add(ufsystem);

			ArrayList metaList=new ArrayList();
			string metaName="";
			string month="";
			foreach(string dataName in ufDataList)
			{
				// Each account database is built from the ufdata template and renamed. Example:
				// "ufdata_001_x" gives Substring(7,3) = "001" and so "ufmeta_001"; a later name
				// with the same segment adds no second meta database. Names shorter than ten
				// characters make Substring throw.
				Database newDatabase=new Database(ufdata);
				newDatabase.DBName=dataName;
				databaseList.Add(newDatabase);
			
				month=dataName.Substring(7,3);
				metaName="ufmeta_"+month;
				if(!metaList.Contains(metaName))
				{
					Database metaObj=new Database(ufmeta);
					metaObj.DBName=metaName;
					databaseList.Add(metaObj);
					metaList.Add(metaName);
				}
			}
			databaseList.Add(u8workflow);
			databaseList.Add(ufmom);
			databaseList.Add(ufreport);
		}

		private void AddFiles(XmlNode node,ref Database database,bool bDll)
		{
			foreach(XmlNode fileNode in node.ChildNodes)
			{
				if(fileNode.NodeType==XmlNodeType.Element)
				{	
					// DLL entries are stored exactly as written; script entries are prefixed with
					// scriptPath and kept only if FileISNeed accepts them.
					if(bDll)
					{
						database.SqlFiles.Add(fileNode.InnerText);
					}
					else
					{
						if(FileISNeed(scriptPath+fileNode.InnerText))
						{
							database.SqlFiles.Add(scriptPath+fileNode.InnerText);
						}
					}
				}
			}
		}

		private bool FileISNeed(string fileName)
		{
			if(!File.Exists(fileName))
			{
				return false;
			}
			string onlyName="";
			// Missing files are dropped first; then ".sql" is removed wherever it occurs and names
			// ending in "__new" are rejected, e.g. "a__new.sql" becomes "a__new" and is dropped.
			onlyName=fileName.Trim().ToLower().Replace(".sql","");
			if(onlyName.EndsWith("__new"))
			{
				return false;
			}
			return true;
	
		}

		public ArrayList GetConfigFiles()
		{
			try
			{
				ArrayList configFiles=new ArrayList();
				// For a single question only "config-<id>.xml" is looked for, and an absent file
				// yields an empty list.
				if(questionID!="all")
				{
					if(File.Exists(scriptPath+"config-"+questionID+".xml"))
					{
						configFiles.Add("config-"+questionID+".xml");
					}
				}
				else
				{
					// For "all", every config*.xml is filtered by CheckConfigName and sorted.
					// Plain config.xml, which CheckConfigName rejects for having too few dash
					// pieces, is then put first.
					ArrayList allConfigFiles=new ArrayList(Directory.GetFiles(scriptPath,"config*.xml"));
					string tmpfile="";
					for(int i=0;i<allConfigFiles.Count;i++)
					{
						tmpfile=Path.GetFileName(allConfigFiles[i].ToString());
						if(CheckConfigName(tmpfile))
						{
							configFiles.Add(tmpfile);
						}
					}
					OrderConfig(ref configFiles);
					if(File.Exists(scriptPath+"config.xml"))
					{
						configFiles.Insert(0,"config.xml");
					}
				}
				return configFiles;
			}
			catch(System.Exception exc)
			{
				throw new System.Exception("获取Config文件错误:"+exc.Message);
			}
		}

		//查询文件名称中的数字部分， 如果数字部分相同,再按照文件名中的日期部分排序, 以保证config能按照正确的顺序升级
		private void OrderConfig(ref ArrayList arr)
		{
			string tmp="";
			try
			{
				// Swap sort: each position i is compared with every later m and swapped when m's
				// number is smaller, or equal with a CreateDate that compares lower as text.
				// Example: "config-2-b-x.xml" then "config-2-a-y.xml" tie on 2, and "a" < "b"
				// moves the second ahead.
				for(int i=0;i<=arr.Count-1;i++)
				{
					for(int m=i+1;m<=arr.Count-1;m++)
					{
						if(int.Parse(GetNamePart(arr[m].ToString(),(int)FilePart.Number))<int.Parse(GetNamePart(arr[i].ToString(),(int)FilePart.Number)))
						{
							tmp=arr[i].ToString();
							arr[i]=arr[m];
							arr[m]=tmp;
						}
						else if(int.Parse(GetNamePart(arr[m].ToString(),(int)FilePart.Number))==int.Parse(GetNamePart(arr[i].ToString(),(int)FilePart.Number)))
						{
							if(string.Compare(GetNamePart(arr[m].ToString(),(int)FilePart.CreateDate),GetNamePart(arr[i].ToString(),(int)FilePart.CreateDate))<0)
							{
								tmp=arr[i].ToString();
								arr[i]=arr[m];
								arr[m]=tmp;
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				throw new Exception("排序Config出现错误:"+exc.Message);
			}
		}

		private string GetNamePart(string fileName,int fPart)
		{
			string[] strdate=null;
			char[] seperator={'-'};
			string pureName="";
			// Example "config-12-a-q7.xml" gives "12" for Number, "a" for CreateDate, and "q7" for
			// QuestionID after removing the first three pieces, their dashes and ".xml". Fewer
			// than three pieces throws.
			strdate=fileName.Split(seperator);
			if(fPart==(int)FilePart.Number)
			{
				return strdate[1];
			}
			if(fPart==(int)FilePart.CreateDate)
			{
				return strdate[2];
			}
			if(fPart==(int)FilePart.QuestionID)
			{
				pureName=fileName.Replace(strdate[0]+"-"+strdate[1]+"-"+strdate[2]+"-","");
				pureName=pureName.Replace(".xml","");
				return pureName;
			}
			throw new Exception("截取文件名无效");
		}

		private bool CheckConfigName(string fileName)
		{
			string[] strdate=null;
			char[] seperator={'-'};
			strdate=fileName.ToLower().Split(seperator);
			try
			{
				if(!fileName.ToLower().Trim().StartsWith("config"))
				{
					return false;
				}
				if(!fileName.ToLower().Trim().EndsWith(".xml"))
				{
					return false;
				}
				if(strdate.Length <4)
				{
					return false;
				}
				// A non-numeric second piece makes int.Parse throw, which the catch turns into
				// false, so only names shaped like config-<number>-<piece>-<id>.xml pass.
				if(int.Parse(strdate[1])<0)
				{
					return false;
				}
				if(questionID!="all" && questionID.ToLower()!=(GetNamePart(fileName,(int)FilePart.QuestionID)).ToLower())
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
	}
}
