/*
 * Collects log messages in an in-memory StringBuilder and writes them, or single messages, to a
 * log file. Both steps happen only while the configuration's EnableLog is on. Formatted lines have
 * the shape "[time,host]message". Flush appends the whole buffer to the file without clearing the
 * buffer. The static WriteToFile takes a process-wide lock on the type, starts the file over once
 * it is larger than 1 MiB, and discards any error it meets. The custom serialization keeps the
 * host name and the buffered text.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Runtime.Serialization;

namespace UFIDA.U8.UAP.Services.BizDAE
{
	/// <summary>
	/// 用于记录日志写入类
	/// </summary>
	[Serializable]
	public class LogWriter : ISerializable
	{
		private StringBuilder _logInfo;
		private string _hostName;

		/// <summary>
		/// 主机名（IP）
		/// </summary>
		public string HostName
		{
			get
			{
				return _hostName;
			}
			set
			{
				_hostName = value;
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public LogWriter():this(Dns.GetHostName())
		{
		}

		/// <summary>
		/// Chains to the default constructor so that the buffer exists, and then replaces the host
		/// name and restores the buffered text.
		/// </summary>
		private LogWriter(SerializationInfo info,StreamingContext context):this()
		{
			if(info == null)
			{
				throw new ArgumentNullException("info");
			}
			this._hostName = info.GetString("HostName");
			this._logInfo.Append(info.GetString("LogInfo"));
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="hostName">主机名</param>
		public LogWriter(string hostName)
		{
			this._logInfo = new StringBuilder(100);
			this._hostName = hostName;
		}

		#region 写消息
		/// <summary>
		/// 写消息
		/// </summary>
		/// <param name="message">消息</param>
		public void WriteMessage(string message, bool beFormat)
		{
			//如果不需要日志的话直接返回
			if (!ConfigurationUtil.Instance.EnableLog) return;
			// A blank message formats to "", so an empty line is still added to the buffer.
			if(beFormat)
			{
				message = FormatLogInfo(message, _hostName);
			}
			// The StringWriter writes straight into _logInfo, so closing it leaves the appended
			// text in the buffer.
			StringWriter writer = new StringWriter(_logInfo);
			writer.WriteLine(message);
			writer.Flush();
			writer.Close();
			writer = null;
		}

		public void WriteMessage(string message)
		{
			WriteMessage(message, true);
		}
		#endregion

		#region 获取系统日志
		/// <summary>
		/// 获取系统日志
		/// </summary>
		/// <returns>系统日志</returns>
		public string GetLogInfo()
		{
			return _logInfo.ToString();
		}
		#endregion

		#region 写入日志文件
		/// <summary>
		/// 将日志写入日志文件
		/// </summary>
		public void Flush()
		{
			// The buffered lines were already formatted, so they are written as they are. The
			// buffer is not cleared, so calling Flush again writes the same text a second time.
			WriteToFile(GetLogInfo(), false);
		}
		#endregion

		#region 清除日志
		/// <summary>
		/// 清除日志
		/// </summary>
		public void Clear()
		{
			this._logInfo.Remove(0, this._logInfo.Length);
		}

		#endregion

		#region 追加制表符
		/// <summary>
		/// 追加制表符
		/// </summary>
		public static string TabStr
		{
			get
			{
				return "    ";
			}
		}
		#endregion

		#region 格式化日志
		/// <summary>
		/// 格式化日志
		/// </summary>
		/// <param name="message">日志信息</param>
		/// <returns>格式化后的日志</returns>
		public static string FormatLogInfo(string message)
		{
			string hostName = Dns.GetHostName();
			return LogWriter.FormatLogInfo(message, hostName);
		}
		public static string FormatLogInfo(string message, string hostName)
		{
			if (message==null || message.Trim()=="")
				return "";
			// For example, host "srv" and message "start" give "[<time>,srv]start".
			return string.Format("[{0},{1}]{2}", LogWriter.GetPrintTimeString(), hostName, message);
		}
		#endregion

		#region 写到文件
		/// <summary>
		/// 写到文件
		/// </summary>
		/// <param name="message">消息</param>
		public static void WriteToFile(string message, string hostName, bool beFormat)
		{
			try
			{
				//如果不需要日志的话直接返回
				bool enableLog = ConfigurationUtil.Instance.EnableLog;
				if (!enableLog) return;
				string path = ConfigurationUtil.Instance.LogFile;
				if (path == null || path == "")
					path = ConfigurationUtil.GetDefaultLogFilePath();

				// Locking on the type means only one write at a time within the process can check,
				// delete or append to the file.
				lock (typeof(LogWriter))
				{
					//如果没有日志文件则先创建
					FileInfo fileInf = new FileInfo(path);
					//如果日志文件大于1M则覆盖
					if (fileInf.Exists && fileInf.Length > 1048576)
					{
						fileInf.Delete();
					}
					FileStream fs = new FileStream(path, FileMode.Append);
					StreamWriter sw = new StreamWriter(fs);
					if (beFormat)
					{
						message = LogWriter.FormatLogInfo(message, hostName);
					}
					sw.WriteLine(message);
					sw.Flush();
					fs.Flush();
					fs.Close();
				}
			}
			catch (System.Exception)
			{
				
			}
		}


		public static void WriteToFile(string message, bool beFormat)
		{
			LogWriter.WriteToFile(message, Dns.GetHostName(), beFormat);
		}

		public static void WriteToFile(string message)
		{
			LogWriter.WriteToFile(message, true);
		}

		#endregion

		#region  得到格式化的时间字符串
		/// <summary>
		/// 得到格式化的时间字符串
		/// </summary>
		/// <returns></returns>
		private static string GetPrintTimeString()
		{
			DateTime dt = DateTime.Now;
			string strMill = dt.Millisecond.ToString();
			// The milliseconds are padded to three digits: 7 becomes "007" and 45 becomes "045".
			while (strMill.Length < 3)
			{
				strMill = "0" + strMill;
			}

			// The "hh" field is the 12-hour clock, and no AM/PM marker is written.
			return string.Format("{0}:{1}", dt.ToString("yyyy-MM-ddThh:mm:ss"), strMill);
		}
		#endregion

		/// <summary>
		/// Writes the same two keys that the private serialization constructor reads back.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info,StreamingContext context)
		{
			info.AddValue("HostName",this.HostName);
			info.AddValue("LogInfo",this._logInfo.ToString());		
		}
	}
}
