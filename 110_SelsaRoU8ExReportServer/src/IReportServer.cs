/*
 * A COM-exposed facade that forwards report requests (open by code or file, "my reports", print
 * templates) to IDesignerServer. Through the IReportEvent source interface, COM clients subscribe
 * to FilterHandler and HookInHandler. The delegates stored by those subscriptions are passed into
 * the open calls. OpenReport passes only the hook-in delegate, while OpenReportWithFilterEvent
 * passes both and first sets IDataDictionary.SystemID to "EX".
 */
using System;
using SelsaRo.U8.Report.Designer;

using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.QueryDefinition;

using System.Runtime.InteropServices;
namespace SelsaRo.U8.Ex.ReportServer
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IReport
	{
		event ReportFilterHandler FilterHandler;
		event ReportHookInHandler HookInHandler;

		void MyReports(object login);
		void OpenReport(string code, object login);
		void OpenReportWithFilterEvent(string code, object login);
		void OpenReportFromFile(string filename);
		void OpenReportNoneFilterUI(string code, object login,object subps);
		void PrintTemplates(object login);
	}
	
	/// <summary>
	/// ComSourceInterfaces lets COM clients sink the events through IReportEvent, whose method
	/// names match the event names.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IReportEvent)) ]
	public class IReportServer:IReport
	{
		public IReportServer()
		{
		}

		public void OpenReportNoneFilterUI(string code, object login,object subps)
		{
			try
			{
				// subps is cast with as, so any object that is not SubParameters arrives as null.
				IDesignerServer.OpenReport(code, login, subps as SubParameters);
			}
			catch(Exception ex)
			{
				throw ex;              				
			}
		}

		public void OpenReport(string code, object login)
		{
			try
			{
				// Delegates are immutable, so this passes the handlers subscribed at call time;
				// later subscriptions are not seen by this call.
				IDesignerServer.OpenReportAutoFilter(code, login,filter_hookin);
			}
			catch(Exception ex)
			{
				throw ex;              				
			}
		}

        /// <summary>
        /// Important
        /// </summary>
		public void OpenReportWithFilterEvent(string code, object login)
		{
			try
			{
				// SystemID is static, and setting it here affects every later call that reads it.
				IDataDictionary.SystemID = "EX";
				// A null or empty code is rejected with a localized message before anything opens.
				if((code == null) || (code == ""))
					throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReportUnDefine"));
				
				IDesignerServer.OpenReport(code, login, _filter, filter_hookin);
			}
			catch(Exception ex)
			{
				throw ex;              				
			}
		}

		public void OpenReportFromFile(string filename)
		{
			IDesignerServer.OpenReport(filename);
		}

		public void OpenReport(string filename,string code,string connstring)
		{
		}

		public void MyReports(object login)
		{
			try
			{
				IDesignerServer.MyReportS(login);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void PrintTemplates(object login)
		{
			try
			{
				IDesignerServer.PrintTemplateS(login);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#region Fields ###2005-11-16###

		/// <summary>
		/// <para>设置报表取数条件的时候，可以预先设置过滤条件</para>
		/// </summary>
		private ReportFilterHandler _filter;		

		/// <summary>
		/// <para>报表过滤条件的设置</para>
		/// </summary>
		private ReportHookInHandler filter_hookin;

		#endregion

		#region Events ###2005-11-16###
        /// <summary>
        /// <para>陪个报表设置默认过滤条件的事件</para>
        /// </summary>
        public event ReportFilterHandler FilterHandler
        {
            // Synchronized add and remove lock the instance, so concurrent subscriptions do not
            // lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _filter += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _filter -= value; }
        }
        /// <summary>
        /// <para>报表程序提供的报表过滤条件的事件，即当用户翻过报表设置界面中的“我的过滤条件”时传入最初的过滤条件</para>
        /// </summary>
        public event ReportHookInHandler HookInHandler
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.filter_hookin += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.filter_hookin -= value; }
        }
		#endregion
	}

	/// <summary>
	/// IDispatch event sink; COM clients implement it to receive the two events.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReportEvent
	{
		void FilterHandler(string sName, ReportFilterArgs e);
		void HookInHandler(string sName, ReportHookInArgs e);
	}
}
