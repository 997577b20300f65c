/*
 * Persists one task's scheduling state in an XML file: the next run time, plus the last run's
 * start time, success flag and description. Init records the file path. Load reads the file, or
 * builds an empty in-memory skeleton, and keeps references to the element nodes. Save and Reset
 * write the current values back through those nodes, so Load must be called before them.
 * Strategies read NextActionDateTime and CurrentDateTime, and use IsNullForNextActionDateTime to
 * tell a first run from a resumed one.
 */
using System;
using System.Xml;
using System.IO ;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// 任务执行的上下文
	/// </summary>
	public class TaskStateContext : ITaskStateContext
	{
		#region 字段定义
		private string _taskName ;

		/// <summary>
		/// 下一执行时间
		/// </summary>
		private DateTime _nextActionDateTime;

		/// <summary>
		/// 执行上一次任务的状态
		/// </summary>
		private LastPerformStatus _lastPerformStatus = new LastPerformStatus();

		/// <summary>
		/// 当前执行时间
		/// </summary>
		private DateTime _currentDateTime;

		private string _taskStateContextFile;
		private XmlDocument _ctxDom;

		/// <summary>
		/// True until a next run time is loaded or assigned; the NextActionDateTime setter clears
		/// it, and Reset sets it again.
		/// </summary>
		private bool _isNullForNextActionDateTime = true;
		#endregion

		#region  XmlNode
		private XmlNode _nextActionDateTimeNode;
		private XmlNode _startNode;
		private XmlNode _successNode;
		private XmlNode _desNode;
		#endregion

		#region ITaskStateContext 成员
		/// <summary>
		/// 任务名称
		/// </summary>
		public string TaskName
		{
			get{return this._taskName;}
		}

		/// <summary>
		/// 执行上一次任务的状态
		/// </summary>
		public LastPerformStatus LastPerformStatus
		{
			get{return this._lastPerformStatus;}
		}

		/// <summary>
		/// 下次执行时间
		/// </summary>
		public DateTime NextActionDateTime
		{
			get{return this._nextActionDateTime;}
			set
			{
				this._nextActionDateTime = value;
				this._isNullForNextActionDateTime = false;
			}
		}

		/// <summary>
		/// 当前执行时间
		/// </summary>
		public DateTime CurrentDateTime
		{
			get{return this._currentDateTime;}
			set{this._currentDateTime = value;}
		}

		public bool IsNullForNextActionDateTime
		{
			get{return this._isNullForNextActionDateTime;}
		}

		/// <summary>
		/// 共享任务状态的上下文
		/// </summary>
		/// <param name="taskStateContextFile"></param>
		public void Init(FileInfo taskStateContextFile)
		{
			this._taskStateContextFile = taskStateContextFile.FullName;
		}

		/// <summary>
		/// 载入共享的任务状态的上下文消息
		/// </summary>
		public void Load()
		{
			if(!File.Exists(this._taskStateContextFile))
			{
				// The skeleton is held only in memory; the file is first written by Save or Reset.
				_MakeOriginalTaskStateContext();
			}
			else
			{
				this._ctxDom = new XmlDocument();
				this._ctxDom.Load(_taskStateContextFile);
			}

			//read
			this._taskName = this._ctxDom.DocumentElement.Attributes["task"].Value;
			this._nextActionDateTimeNode = this._ctxDom.DocumentElement.SelectSingleNode("next-at");
			// An empty next-at element marks a first run; otherwise its text is parsed by
			// DateTime.Parse under the current culture, the same culture Save uses with ToString.
			if(string.IsNullOrEmpty(this._nextActionDateTimeNode.InnerXml))
			{
				this._isNullForNextActionDateTime = true;
			}
			else
			{
				this._isNullForNextActionDateTime = false;
				this._nextActionDateTime = DateTime.Parse(this._nextActionDateTimeNode.InnerXml);
			}
			
			this._startNode = this._ctxDom.DocumentElement.SelectSingleNode("last-perform-status/execute-at");
			// Empty execute-at and success elements leave the LastPerformStatus defaults
			// unchanged.
			if(!string.IsNullOrEmpty(this._startNode.InnerXml))
			{
				this._lastPerformStatus.ExecuteAt = DateTime.Parse(this._startNode.InnerXml);
			}
			
			this._successNode = this._ctxDom.DocumentElement.SelectSingleNode("last-perform-status/success");
			if(!string.IsNullOrEmpty(this._successNode.InnerXml))
			{
				this._lastPerformStatus.Success = bool.Parse(this._successNode.InnerXml);
			}
			
			this._desNode = this._ctxDom.DocumentElement.SelectSingleNode("last-perform-status/description");
			this._lastPerformStatus.Description = this._desNode.InnerText;
		}

		/// <summary>
		/// 保存共享的任务状态的上下文消息
		/// </summary>
		public void Save()
		{
			try
			{
				// Before Load the node fields are null; the resulting exception is swallowed, as
				// is any write failure, so Save reports nothing.
				this._nextActionDateTimeNode.InnerXml = this._nextActionDateTime.ToString();
				this._successNode.InnerXml = this._lastPerformStatus.Success.ToString();
				this._startNode.InnerXml = this._lastPerformStatus.ExecuteAt.ToString();
				this._desNode.InnerText = this._lastPerformStatus.Description;

				this._ctxDom.Save(this._taskStateContextFile);
			}
			catch
			{
			}
		}

		/// <summary>
		/// 重置状态上下文
		/// </summary>
		public void Reset()
		{
			try
			{
				// Clears only the stored next-at text and the flag; the in-memory
				// _nextActionDateTime keeps its old value until it is reassigned.
				this._isNullForNextActionDateTime = true;
				this._nextActionDateTimeNode.InnerXml = "";
				this._successNode.InnerXml = this._lastPerformStatus.Success.ToString();
				this._startNode.InnerXml = this._lastPerformStatus.ExecuteAt.ToString();
				this._desNode.InnerText = this._lastPerformStatus.Description;

				this._ctxDom.Save(this._taskStateContextFile);
			}
			catch
			{
			}
		}
		#endregion


		#region private method
		private void _MakeOriginalTaskStateContext()
		{
				// next-at and every status element are empty, so a new context counts as a first
				// run and Load leaves the status defaults in place.
				string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><task-state-context task=\"\"><last-perform-status><execute-at></execute-at><success></success><description></description></last-perform-status><next-at></next-at></task-state-context>";
				this._ctxDom = new XmlDocument();
				this._ctxDom.LoadXml(xml);
		}
		#endregion
	}
}
