/*
 * Holds two tasks that in the shown code only write debug log lines. Load logs its entry.
 * OppTrendAnalysis reads "QueryXML" from the task and logs it. Neither adds anything to the task
 * result. Both return "OK", and any exception is converted into the task result with its message
 * logged at debug level.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.Common;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
	public class OppTrendController : ControllerBase
	{
		private static readonly ILog log =
			LogManager.GetLogger(typeof(OppTrendController));

		private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
		
		#region 机会趋势分析

		[Task("Load")]
		protected string Load()
		{
			try
			{
				// Each log call is guarded by IsDebugEnabled, so the messages are built only when
				// debug logging is on.
				if (log.IsDebugEnabled)
				{
					log.Debug("Executing OppTrendController.Load()");
				}
			}
			catch (BizException be)
			{
				ResourceConvert.Converse(be, base.TaskResult, "");
				if (log.IsDebugEnabled)
				{
					log.Debug("错误：" + "SelsaRo.U8.CRM.UIP.Controller.OppTrendController.Load()" + be.Message);
				}
			}
			catch (Exception e)
			{
				ResourceConvert.Converse(new BizException(e), base.TaskResult, "");
				if (log.IsDebugEnabled)
				{
					log.Debug("错误：" + "SelsaRo.U8.CRM.UIP.Controller.OppTrendController.Load()" + e.Message);
				}
			}
			return "OK";
		}


		[Task("OppTrendAnalysis")]
		private string OppTrendAnalysis()
		{
			try
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Starting the mothed of OppTrendAnalysis()");
				}
				// A "QueryXML" value that is not a string throws InvalidCastException, which the
				// general catch converts. A missing value is logged as it comes back.
				string QueryXML = ((String)((NamedValue)this.task)["QueryXML"]);
				if (log.IsDebugEnabled)
				{
					log.Debug("QueryXML =: " + QueryXML);
				}
				if (log.IsDebugEnabled)
				{
					log.Debug("Ending OppTrendAnalysis()");
				}
			}
			catch (BizException be)
			{
				ResourceConvert.Converse(be, base.TaskResult, "");
				if (log.IsDebugEnabled)
				{
					log.Debug("错误：" + "SelsaRo.U8.CRM.UIP.Controller.OppTrendController.OppTrendAnalysis()" + be.Message);
				}
			}
			catch (Exception e)
			{
				ResourceConvert.Converse(new BizException(e), base.TaskResult, "");
				if (log.IsDebugEnabled)
				{
					log.Debug("错误：" + "SelsaRo.U8.CRM.UIP.Controller.OppTrendController.OppTrendAnalysis()" + e.Message);
				}
			}
			// Returns "OK" whether or not an exception was caught.
			return "OK";
		}

		#endregion

	}
}
