/*
 * Appends tagged text lines to a log file kept next to the assembly. Each Write method adds a
 * DEBUG, ERROR, INFO or WARN prefix and calls InnerWriteMessage. InnerWriteMessage opens the file
 * in append mode, writes one line and closes it on every call. Instance returns a new object on
 * each access.
 */
using System;
using System.IO;
using System.Threading;

namespace SelsaRo.U8.Business.Interface
{

	/// <summary>
	/// 日志服务
	///</summary>
	public class LogService
	{
		private bool _enableLog;

		public static LogService Instance
		{
			get{return new LogService();}
		}
		public bool EnableLog
		{
			get{return _enableLog;}
			set{_enableLog = value;}
		}

		public LogService()
		{
			EnableLog = false;
			
		}

		private string GetLogFile()
		{
			//得到日志存放路径
			string logFile = IOHelper.GetAssemlbyBasePath(typeof(LogService).Assembly);

			if (logFile.EndsWith("/")||logFile.EndsWith("\\"))
			{
				logFile = logFile.Substring(0,logFile.Length-1);
			}
			// Trimming one trailing slash first keeps the separator single, whether or not the
			// folder path ended with one.
			logFile += "\\SelsaRo.U8.Framework.BusinessInterface.log";
	
			return logFile;
		}

		private void InnerWriteMessage(string msg)
		{
			// The monitor on this instance is held for the whole open, write and close, and
			// finally releases it even when writing throws.
			Monitor.Enter(this);

			try
			{
				string logFile = GetLogFile();
				using(StreamWriter sw = new StreamWriter(logFile,true))
				{
					sw.WriteLine(msg);
					sw.Flush();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				Monitor.Exit(this);
			}

		}

		public void WriteDebug(object message)
		{
			// Only the first format argument is placed, so DEBUG, INFO and WARN lines carry just
			// the message. WriteError's format includes the file-time value as a second,
			// comma-separated field.
			InnerWriteMessage(string.Format("DEBUG:{0}",message,DateTime.Now.ToFileTime()));
		}
		
		public void WriteError(object message)
		{
			// ToFileTime writes the local time as a count of 100-nanosecond intervals since 1601
			// UTC.
			InnerWriteMessage(String.Format("ERROR:{0},{1}",message,DateTime.Now.ToFileTime()));
		}

		public void WriteInfo(object message)
		{
			InnerWriteMessage(string.Format("INFO:{0}",message,DateTime.Now.ToFileTime()));
		}

		public void WriteWarn(object message)
		{
			InnerWriteMessage(string.Format("WARN:{0}",message,DateTime.Now.ToFileTime()));
		}
	}

}
