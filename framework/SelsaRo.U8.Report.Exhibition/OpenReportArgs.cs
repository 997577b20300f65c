using System;
using System.Drawing;
using SelsaRo.U8.Ex.Progress;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>
	/// What a worker thread needs to load a report while a progress window runs, and what it hands
	/// back: Result (object[]: the Report, then its views) or the Exception it met.
	/// </summary>
	public class OpenReportArgs
	{
		public IProgressCallback CallBack;
		public string Code = "";
		public object Login;
		public string FilterString = "";
		public object SubParas;
		public object Paras;
		public Graphics graghics;
		public string AuthString = "";
		/// <summary>The view to open; "" for the report's default view.</summary>
		public string ViewID = "";
		public string FileName = "";
		public object Result;
		public Exception Exception;
	}
}
