/*
 * Reads the patch system's settings from two XML files in the common application data folder,
 * under UFIDASPUS\csc. The constructor first reads SpusConfig.xml for the update flag, the login
 * details and a list of databases, and builds two connection strings from them. It then reads
 * SpusCscInfo.xml for the U8 version and setup path. Two static helpers work without an instance:
 * one checks that the install registry key and both files exist, and the other copies any missing
 * file from the application's base directory.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Win32;

namespace DBEnginSys
{
	/// <summary>
	/// 补丁程序配置信息
	/// </summary>
	public class SpusConfig
	{
		/// <summary>
		/// Holds trimmed, upper-cased, distinct database names from the config file; the setter
		/// replaces the whole list.
		/// </summary>
		public System.Collections.ArrayList UFDataList
		{
			get
			{
				return ufDataList;
			}
			set
			{
				ufDataList = value;
			}

		}
		/// <summary>
		/// The string ends with "Initial Catalog=" and no name, so callers must append a database
		/// name, such as an entry of UFDataList.
		/// </summary>
		public string SqlClientConnectionStr
		{
			get
			{
				return sqlClientConnectStr;
			}
		}

		/// <summary>
		/// Holds the same text as SqlClientConnectionStr, prefixed with the SQLOLEDB provider for
		/// OLE DB use.
		/// </summary>
		public string AdoConnectionStr
		{
			get
			{
				return adoConnectionStr;
			}
		}

		public string SetupPath
		{
			get
			{
				return setupPath;
			}
		}
		/// <summary>
		/// Holds at most the first five characters of the minorversion attribute.
		/// </summary>
		public string U8Version
		{
			get
			{
				return u8Version;
			}
		}
		/// <summary>
		/// True unless the updatedatabase attribute, trimmed and lower-cased, equals "n".
		/// </summary>
		public bool AutoUpgrade
		{
			get
			{
				return bAutoUpgrade;
			}
		}
		public bool WindowsAuth
		{
			get
			{
				return bWindowsAuth;
			}
		}
		public string ServerName
		{
			get
			{
				return serverName;
			}
		}
		public string UserName
		{
			get
			{
				return userName;
			}
		}
		public string Password
		{
			get
			{
				return password;
			}
		}
	
		#region "private condition"
		private System.Collections.ArrayList ufDataList = new System.Collections.ArrayList();
		private string  sqlClientConnectStr = "";
		private string adoConnectionStr = "";
		private string setupPath = "";
		private string configFilePath = "";
		private string u8Version = "";
		private bool  bWindowsAuth = false;
		private bool  bAutoUpgrade = false;
		private string serverName = "";
		private string userName = "";
		private string password = "";
		#endregion
		/// <summary>
		/// GetDBConnStr must run first because it checks that configFilePath exists. Either step
		/// throws on a missing file or bad data, so construction fails rather than returning a
		/// half-filled object.
		/// </summary>
		public SpusConfig()
		{
			configFilePath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\UFIDASPUS\csc\SpusConfig.xml";
			GetDBConnStr();
			GetSetupPath();
		}
		//得到连接字符串
		private void  GetDBConnStr()
		{
			string constr;
			if (!System.IO.File.Exists(configFilePath))
			{
				throw(new Exception("未找到用友补丁系统配置文件" + configFilePath));
			}

			XmlDocument doc=new XmlDocument();
			// Setting the resolver to null stops the document from fetching external DTDs or
			// entities.
			doc.XmlResolver = null;
			doc.Load(configFilePath);

			// If this node or any attribute read below is missing, the code throws a
			// NullReferenceException, which is not caught here.
			XmlNode node=doc.SelectSingleNode("/configuration/csc/updatesetting");
			if (node.Attributes["updatedatabase"].Value.Trim().ToLower()    ==   "n")
				bAutoUpgrade = false;
			else 
				bAutoUpgrade = true;

			node=doc.SelectSingleNode("/configuration/csc/updatesetting/dbauthinfo");;
			string datalist ="";
			serverName =  node.Attributes["dbserver"].Value;
			datalist = node.Attributes["database"].Value;
			// Only the exact string "1" selects Windows authentication; any other value uses the
			// SQL login below.
			bWindowsAuth = (node.Attributes["authmethod"].Value == "1");
			userName = node.Attributes["username"].Value;
			password =  node.Attributes["userpwd"].Value;

			if (bWindowsAuth)
				constr  =  "Persist Security Info=False;integrated security=SSPI;Data Source=" + serverName + ";Initial Catalog=";     
			else
				constr  =  "Persist Security Info=False;User ID=" +userName +";pwd=" + password + 
					";Data Source=" + serverName + ";Initial Catalog=";

			// For example, "ufdata_001|UFDATA_001 ||" splits into four entries. The blank entries
			// are dropped, and the other two become the same name after trimming and upper-casing,
			// leaving only "UFDATA_001".
			string[] arrDatalist = datalist.Split("|".ToCharArray());
			ufDataList = new System.Collections.ArrayList();
			foreach	(string i in arrDatalist)
			{
				if (i.Trim() != "" && !ufDataList.Contains(i.Trim().ToUpper()))
				{
					ufDataList.Add(i.Trim().ToUpper());
				}
			}
			sqlClientConnectStr = constr;

            adoConnectionStr = "Provider=SQLOLEDB.1;" + constr;
		}

		public void GetSpusConfigInfo()
		{
		}

		private void  GetSetupPath()
		{
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.Load(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\UFIDASPUS\csc\SpusCscInfo.xml");
				// The lookup uses an absolute path, so the XML root element must be userinfotoken.
				XmlElement ele = (XmlElement)doc.DocumentElement.SelectSingleNode("/userinfotoken/selsaro[@name='u8']/setupinfo");
				u8Version = ele.Attributes.GetNamedItem("minorversion").Value.Trim();
				if (u8Version.Length>5)
					u8Version = u8Version.Substring(0,5);
				setupPath = ele.Attributes.GetNamedItem("setuppath").Value.Trim();
			}
			catch(Exception e)
			{
				// Any failure, including a missing element, is rethrown as a plain Exception that
				// carries only the original message.
				throw(new Exception("未找到数据库升级所需配置文件SpusCscInfo.xml" + e.Message));
			}
		}

		//用于判断是否执行配置向导
		public static bool ConfigFilesExists()
		{
			Microsoft.Win32.RegistryKey key=Microsoft.Win32.Registry.LocalMachine;   
 
			Microsoft.Win32.RegistryKey updatehistory = key.OpenSubKey(@"SOFTWARE\UFIDA\Spus\install");  
			if (updatehistory == null)
			{
				return(false);
			}

			string CommonAppDataFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			string configFile = CommonAppDataFolder + @"\UFIDASPUS\csc\SpusConfig.xml";
			string cscFile = CommonAppDataFolder + @"\UFIDASPUS\csc\SpusCscInfo.xml";
			if (!System.IO.File.Exists(configFile) || !System.IO.File.Exists(cscFile))
			{
				return(false);
			}
			return(true);
		}


		/// <summary>
		/// Returns at once when both files exist. It checks that both source files exist before
		/// copying either one, and it never overwrites a file that is already in place.
		/// </summary>
		public static void CreateConfigFiles()
		{
			string CommonAppDataFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			string configFile = CommonAppDataFolder + @"\UFIDASPUS\csc\SpusConfig.xml";
			string cscFile = CommonAppDataFolder + @"\UFIDASPUS\csc\SpusCscInfo.xml";
			try
			{
				if (System.IO.File.Exists(configFile) && System.IO.File.Exists(cscFile))
					return;
				// The SpusLog subfolder is created only when the csc folder itself is missing.
				if (!System.IO.Directory.Exists(CommonAppDataFolder + @"\UFIDASPUS\csc\"))
				{
					System.IO.Directory.CreateDirectory(CommonAppDataFolder   + @"\UFIDASPUS\csc\");
					System.IO.Directory.CreateDirectory(CommonAppDataFolder   + @"\UFIDASPUS\csc\SpusLog\");
				}

				if (!System.IO.File.Exists(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "SpusCscInfo.xml"))
				{
					throw(new Exception("目录" + System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "缺少文件SpusCscInfo.xml"));
				}
				if (!System.IO.File.Exists(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "SpusConfig.xml"))
				{
					throw(new Exception("目录" + System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "缺少文件SpusConfig.xml"));
				}
				if (!System.IO.File.Exists(configFile)) 
				{
					System.IO.File.Copy(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "SpusConfig.xml",  configFile);
				}
				if (!System.IO.File.Exists(cscFile))
				{
					System.IO.File.Copy(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "SpusCscInfo.xml", cscFile);
				}
			}
			catch (Exception e)
			{
				throw(e);
			}
		}
	}
}
