/*
 * Hosts the scheduler. The constructor resolves the configuration directory, creates the
 * TaskStateContexts and TaskExecutors subdirectories and configures the shared log writer. Begin
 * loads QuartzScheduledTasks.xml, initialises and starts a ScheduledTaskEngine with those
 * directories, and then watches the file. A change calls End and then Begin, so the whole task
 * list is reloaded. End checks each part for null, so it can be called when nothing is running.
 */
using System;
using System.IO;
using System.Xml;

using Microsoft.Practices.EnterpriseLibrary.Common;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using System.Diagnostics;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// Quartz调度器服务
	/// </summary>
	public class QuartzSchedulerService
	{
		#region 文件名定义
		
		/// <summary>
		/// 日志文件的文件名
		/// </summary>
		private const string LOGGERNAME          = "QuartzScheduler";

		/// <summary>
		/// 日志的配置文件
		/// </summary>
		private const string LOGGERCFGFILE       = "UFIDA.U8.IF.QuartzScheduler.dll.config";

		#endregion

		#region field
		/// <summary>
		/// Quartz调度器执行引擎
		/// </summary>
		private ScheduledTaskEngine     _scheduledTaskEngine = null;

		/// <summary>
		/// 日志处理
		/// </summary>
		private LogHelper               _esbLogger = null;
		
		/// <summary>
		/// 监控计划任务文件的监控器
		/// </summary>
		private FileSystemWatcher       _scheduledTasksFileWatcher = null;

		//configuration file dir
		private string _configurationFileDir = ".";
		/// <summary>
		/// Both are derived from the configuration directory in the constructor and passed to the
		/// engine on every Begin.
		/// </summary>
		private string _taskStateContextsDir = "";
		private string _taskExecutorsDir = "";
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		public QuartzSchedulerService(string configurationFileDir)
		{
			if(Directory.Exists(configurationFileDir))
			{
				this._configurationFileDir = new DirectoryInfo(configurationFileDir).FullName;
			}
			else
			{
				// A missing directory falls back to the folder of the running executable, not the
				// current directory.
				this._configurationFileDir = new FileInfo(Process.GetCurrentProcess().MainModule.FileName).DirectoryName;
			}
			this._taskStateContextsDir = this._configurationFileDir + @"\TaskStateContexts";  
			if(!Directory.Exists(this._taskStateContextsDir))
			{
				Directory.CreateDirectory(this._taskStateContextsDir);
			}

			this._taskExecutorsDir = this._configurationFileDir + @"\TaskExecutors";
			if(!Directory.Exists(_taskExecutorsDir))
			{
				Directory.CreateDirectory(this._taskExecutorsDir);
			}


			// Created last, so the log configuration file is read from the resolved directory.
			this._esbLogger = _CreateLogger();
		}
		
		#region public
		/// <summary>
		/// 启动Quartz调度器的执行
		/// </summary>
		public void Begin()
		{
			//载入计划任务列表
			try
			{
				string scheduledTasksFilePath = this._configurationFileDir + @"\QuartzScheduledTasks.xml";
				XmlDocument scheduledTasksDoc = new XmlDocument();
				scheduledTasksDoc.Load(scheduledTasksFilePath);
				this._scheduledTaskEngine = new ScheduledTaskEngine(this._esbLogger);
				this._scheduledTaskEngine.Init(scheduledTasksDoc,scheduledTasksFilePath,new DirectoryInfo(this._taskStateContextsDir),new DirectoryInfo(this._taskExecutorsDir));
				// The watcher starts only after the engine has started. If loading or starting
				// throws, the error is logged and no watcher is created, so later edits to the
				// file are not picked up until Begin is called again.
				this._scheduledTaskEngine.Start();

				_StartFileWatch(this._configurationFileDir);
			}
			catch(Exception ex)
			{
				_esbLogger.WriteError(ex);
			}
		}

		/// <summary>
		/// 创建日志对象
		/// </summary>
		/// <returns>日志对象</returns>
		private LogHelper _CreateLogger()
		{
			string cfgFile = this._configurationFileDir + @"\" + LOGGERCFGFILE;
			FileConfigurationSource _fileConfigurationSource = new FileConfigurationSource(cfgFile);
			LogWriterFactory lwf =  new LogWriterFactory(_fileConfigurationSource);

			LogWriter lw = lwf.Create();
			// Assigning the static LogHelper.Writer enables logging for every LogHelper instance,
			// not just the one returned here.
			LogHelper.Writer = lw;

			return new LogHelper(LOGGERNAME);
		}

		/// <summary>
		/// 启动监控计划任务文档的变化
		/// </summary>
		/// <param name="scheduledTasksFileDir">计划任务文档的存放目录</param>
		private void _StartFileWatch(string scheduledTasksFileDir)
		{
			this._scheduledTasksFileWatcher = new FileSystemWatcher(scheduledTasksFileDir,"QuartzScheduledTasks.xml");
			this._scheduledTasksFileWatcher.IncludeSubdirectories = false;	
			this._scheduledTasksFileWatcher.Changed+=new FileSystemEventHandler(_scheduledTasksFileWatcher_Changed);
			this._scheduledTasksFileWatcher.EnableRaisingEvents = true;			
		}

		/// <summary>
		/// 计划任务配置文件发生变化时
		/// </summary>
		/// <param name="sender">当前对象</param>
		/// <param name="e">事件参数</param>
		private void _scheduledTasksFileWatcher_Changed(object sender, FileSystemEventArgs e)
		{
			// The file name is compared case-insensitively before reloading.
			if(e.ChangeType == WatcherChangeTypes.Changed && e.Name.ToLower()=="QuartzScheduledTasks.xml".ToLower())
			{
				_esbLogger.WriteWarning("计划任务配置文件QuartzScheduledTasks.xml已更改！重新加载任务。");
				// End runs first so that the old engine and this watcher are torn down before
				// Begin builds new ones.
				this.End();
				this.Begin();
			}
		}

		public void End()
		{
			if(this._scheduledTaskEngine!=null)
			{
				// Stop comes before Shutdown, and the field is cleared so that a later End skips
				// the engine.
				this._scheduledTaskEngine.Stop();
				this._scheduledTaskEngine.Shutdown();
				this._scheduledTaskEngine = null;
			}

			if(this._scheduledTasksFileWatcher!=null)
			{
				this._scheduledTasksFileWatcher.EnableRaisingEvents = false;
				this._scheduledTasksFileWatcher.Changed-= new FileSystemEventHandler(_scheduledTasksFileWatcher_Changed);
				this._scheduledTasksFileWatcher.Dispose();
				this._scheduledTasksFileWatcher = null;
			}
		}
		#endregion
	}
}
