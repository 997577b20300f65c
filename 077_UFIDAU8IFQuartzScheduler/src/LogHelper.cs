/*
 * Wraps an Enterprise Library LogWriter that every instance shares through a static field; each
 * instance adds its own name as the entry category. The Write and WriteError overloads all build
 * LogEntry objects and pass them to WriteLogEntry. Each path returns without logging when no
 * writer has been set. Any exception raised while building or writing an entry is swallowed.
 */
using System;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// LogHelper 的摘要说明。
	/// </summary>
	public class LogHelper:ILogHelper
	{
		/// <summary>
		/// Static, so a writer assigned through Writer applies to all LogHelper instances at once;
		/// it must be set before anything is logged.
		/// </summary>
		private static LogWriter _logWriter;
		private string _name = "";
		/// <summary>
		/// Fixed at 100 and 1 here; derived classes can supply other values by overriding EventId
		/// and DefaultPriority.
		/// </summary>
		private int _eventId = 100;
		private int _defaultPriority = 1;

		public LogHelper(string name)
		{
			_name = name;
		}
		
		#region 属性
		/**//// <summary>
		/// Writer 的设置和读取属性
		/// </summary>
		public static LogWriter Writer
		{
			get { return _logWriter; }
			set { _logWriter  = value; }
		}	
		
		/**//// <summary>
		/// EventId 的设置和读取属性。 一个LOG类实例对应一个 EventId
		/// </summary>
		protected virtual int EventId
		{
			get { return _eventId; }
		}

		/**//// <summary>
		/// DefaultPriority 默认等级属性
		/// </summary>
		protected virtual int DefaultPriority
		{
			get { return _defaultPriority; }
		}
		
		public string Name
		{
			get{return _name;}
		}
		#endregion

		#region 成员方法
		/**//// <summary>
		/// 写日志
		/// </summary>
		/// <param name="sLogMsg"></param>
		/// <param name="iPriority"></param>
		/// <returns></returns>
		public void Write(string sLogMsg, int iPriority, TraceEventType logType)
		{
			// 如果不设置 LOGWRITER 直接返回
			if(_logWriter == null)
			{
				return;
			}
			
			// 如果传入的消息为空,直接返回
			if(string.IsNullOrEmpty(sLogMsg))
			{
				return;
			}
            
			//确定日志的等级
			if(iPriority <= 0)
			{
				// A zero or negative priority falls back to DefaultPriority, so Write(msg, 0,
				// type) logs at priority 1 unless that property is overridden.
				iPriority = DefaultPriority;
			}
			try
			{
				LogEntry entry = new LogEntry();
				entry.EventId = EventId;	
                entry.Priority = iPriority;
				entry.Message = sLogMsg;
				entry.Severity = logType;
				entry.Categories.Add(_name.ToString());
				WriteLogEntry(entry);
			}
			catch
			{ 
				//如果写入日志的过程出现异常，我们直接抛弃这条消息
			}
		}

		public void Write(string sLogMsg)
		{
			Write(sLogMsg,DefaultPriority);
		}

		public void Write(string sLogMsg,int iPriority)
		{
			Write(sLogMsg,iPriority,TraceEventType.Information);
		}

		public void Write(string sLogMsg,TraceEventType logType)
		{
			Write(sLogMsg,DefaultPriority,logType);
		}

		public void Write(LogEntry log)
		{
			if(log==null)
			{
				return;
			}

			// Only the entry's message and priority are carried over; it is logged as Information
			// under this instance's category.
			Write(log.Message,log.Priority);
		}

		public void WriteError(string sErrorMsg)
		{
			Write(sErrorMsg,DefaultPriority,TraceEventType.Error);
		}

		public void WriteError(Exception ex)
		{
			// 如果不设置 LOGWRITER 直接返回
			if(_logWriter == null)
			{
				return;
			}
			try
			{
				LogEntry entry = new LogEntry();
				entry.EventId = EventId;	
                entry.Priority = DefaultPriority;
				// A null exception throws here inside the try, and the entry is dropped without
				// notice.
				entry.Title = ex.Message;
				entry.Message = ExceptionHelper.FormatExceptionString(ex);
				entry.Severity = TraceEventType.Error;
				entry.Categories.Add(_name.ToString());
				WriteLogEntry(entry);
			}
			catch
			{ 
				//如果写入日志的过程出现异常，我们直接抛弃这条消息
			}
		}

		public void WriteError(string sErrorMsg,Exception ex)
		{
			// 如果不设置 LOGWRITER 直接返回
			if(_logWriter == null)
			{
				return;
			}
			
			// 如果传入的消息为空,直接返回
			if(string.IsNullOrEmpty(sErrorMsg))
			{
				// Unlike WriteError(Exception), an empty message drops the entry even when an
				// exception is supplied.
				return;
			}
            
			try
			{
				LogEntry entry = new LogEntry();
				entry.EventId = EventId;
                entry.Priority = DefaultPriority;
				entry.Title = sErrorMsg;
				// The message starts with the exception text and then repeats it within the full
				// formatted report.
				entry.Message = ex.Message + " 在 " + ExceptionHelper.FormatExceptionString(ex);
				entry.Severity = TraceEventType.Error;
				entry.Categories.Add(_name.ToString());
				WriteLogEntry(entry);
			}
			catch
			{ 
				//如果写入日志的过程出现异常，我们直接抛弃这条消息
			}
		}

		public void WriteError(string sErrorMsg,int iPriority)
		{
			Write(sErrorMsg,iPriority,TraceEventType.Error);
		}

		public void WriteWarning(string sErrorMsg)
		{
			Write(sErrorMsg,DefaultPriority,TraceEventType.Warning);
		}

		public void WriteWarning(string sErrorMsg,int iPriority)
		{
			Write(sErrorMsg,iPriority,TraceEventType.Warning);
		}
		

		/// <summary>
		/// 辅助函数
		/// </summary>
		/// <param name="entry"></param>
		private void WriteLogEntry(LogEntry entry)
		{
			_logWriter.Write(entry);
		}
		#endregion
	}
}
