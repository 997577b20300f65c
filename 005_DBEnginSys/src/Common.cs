/*
 * Looks up localized strings from the embedded resource set and appends timestamped entries about
 * a database patch upgrade run to a log file in the application base directory.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using System.Resources;
using System.Globalization;
namespace DBEnginSys
{
	public class Common
	{
		private static string LogFilePath = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;     
		public const string MsgTitle = "升级设置";
		private static ResourceManager rm = new ResourceManager("DBEnginSys.Resource", Assembly.GetExecutingAssembly());   
		/// <summary>
		/// Captured once, when the type is first initialized, so later changes to the thread's
		/// culture do not affect lookups.
		/// </summary>
		private static CultureInfo ci = Thread.CurrentThread.CurrentCulture;    


		public Common()
		{
				
		}

		public static string GetResource(string key) 
		{
			return rm.GetString(key,ci);     
		}

		/// <summary>
		/// 写日至文件
		/// </summary>
		public static void WriteServieLog(string log)
		{

			string LogMsg = System.DateTime.Now.ToString()+"\n--运行数据库补丁升级数据库";  
		

			// A null argument records a success entry; any other text, even empty, is logged as
			// the run's message.
			if(log!=null)
			{
				LogMsg=LogMsg+"\n--"+log+"\n";
			}
			else
			{
				LogMsg+="\n--升级成功\n";
			}

			try
			{
				string strLogFile = LogFilePath + "DBLog.txt" ;

				if (!File.Exists(strLogFile))
				{
					using(StreamWriter swLogCreat = File.CreateText(strLogFile))
						swLogCreat.WriteLine(LogMsg);
				}
				else
				{
					using ( StreamWriter swLog = File.AppendText(strLogFile) )
						swLog.WriteLine(LogMsg);
				}

			}
			catch (Exception Exp )
			{

				// Write failures go only to the console and are not rethrown, so callers never see
				// logging errors.
				System.Console.WriteLine("The process of write file failed: {0}",Exp.ToString());

			}
		}
	}
}
