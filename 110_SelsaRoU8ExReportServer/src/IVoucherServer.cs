/*
 * A COM-exposed facade for custom vouchers. Definition screens go through IDesignerServer.
 * Listing, opening, generating, auditing, unauditing, deleting, printing and output go to
 * VoucherManagement's IVoucherServer. List, open and generate calls also receive the Uniquery
 * hook-in delegate that COM clients attach through IUniqueryEvent. MenuClick turns a menu id into
 * a code with a stored procedure and then opens either a report or a voucher list. ShowVoucher
 * opens a single voucher by type and Guid.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SelsaRo.U8.Report.Designer;
using SelsaRo.U8.CustomVoucher.VoucherManagement;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.QueryDefinition;

using System.Runtime.InteropServices;
using SelsaRo.U8.Ex.ResourceServer;
namespace SelsaRo.U8.Ex.ReportServer
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IVoucher
	{
		void OpenVoucherDefinition(object login);
		void OpenVoucherDefinition(object login, string systemid, string authid);
		void OpenVoucherList(object login, string vouchertype);
		void OpenVoucher(object login, string vouchertype);
		void OpenVoucher(object login, object context);
		void AuditVoucher(object login, object context);
		void UnAuditVoucher(object login, object context);
		void DeleteVoucher(object login, object context);
		void PrintVoucher(object login, object context);
		void PrintPreviewVoucher(object login, object context);
		void OutputVoucher(object login, object context);
		void GenerateVoucher(object login, object context);
		void MenuClick(object login, string menuid);
		void MenuClick(object login, string menuid, string systemid);
	}

	
	/// <summary>
	/// IUniqueryEvent is the COM source interface, so clients receive the UniqueryHandler event
	/// through it.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IUniqueryEvent)) ]
	public class IVoucherServer: IVoucher,IVoucherUniquery
	{
		#region Fields ###2005-11-16###

		/// <summary>
		/// <para>报表过滤条件的设置</para>
		/// </summary>
		private UniqueryHookInHandler UniqueryHandler_;

		#endregion

		#region Events ###2005-11-16###

		/// <summary>
		/// <para>陪个报表设置默认过滤条件的事件</para>
		/// </summary>
		public event UniqueryHookInHandler UniqueryHandler
		{
			// Synchronized accessors lock the instance while the handler chain is changed.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{this.UniqueryHandler_ += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{this.UniqueryHandler_ -= value;}
		}


		#endregion

		public IVoucherServer()
		{
		}

		public void OpenVoucherDefinition(object login)
		{
			try
			{
				IDesignerServer.VoucherDefinition(login);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void OpenVoucherDefinition(object login, string systemid, string authid)
		{
			try
			{
				IDesignerServer.VoucherDefinition(login, systemid, authid);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void OpenVoucherList(object login, string vouchertype)
		{
			try
			{
				// The name is fully qualified because this class shares the simple name
				// IVoucherServer.
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.OpenVoucherList(vouchertype, login, UniqueryHandler_);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void OpenVoucher(object login, string vouchertype)
		{
			try
			{
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.OpenVoucher(vouchertype, login, UniqueryHandler_);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void OpenVoucher(object login, object context)
		{
			try
			{
				// Passes the hook-in delegate as subscribed at call time, as OpenVoucherList does.
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.OpenVoucher(login, context, UniqueryHandler_);
			}
			catch(Exception ex)
			{
				
				throw ex;
			}
		}

		public void GenerateVoucher(object login, object context)
		{
			try
			{
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.GenerateVoucher(login, context, UniqueryHandler_);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			
		}

		public void AuditVoucher(object login, object context)
		{
			try
			{
				// Audit, unaudit, delete, print, preview and output calls get no hook-in delegate.
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.AuditVoucher(login, context);

			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void UnAuditVoucher(object login, object context)
		{
			try
			{
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.UnAuditVoucher(login, context);

			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void DeleteVoucher(object login, object context)
		{
			try
			{
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.DeleteVoucher(login, context);

			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void PrintVoucher(object login, object context)
		{
			try
			{
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.PrintVoucher(login, context);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void PrintPreviewVoucher(object login, object context)
		{
			try
			{
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.PrintPreviewVoucher(login, context);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void OutputVoucher(object login, object context)
		{
			try
			{
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.OutputVoucher(login, context);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Resolves the menu id to a code, then routes it. "ex0511" or any id starting "ex12"
		/// (case-insensitive) opens a report with auto filter and no hook-in, and every other id
		/// opens a voucher list. For example, "EX120301" opens a report and "EX0301" opens a
		/// voucher list.
		/// </summary>
		public void MenuClick(object login, string menuid)
		{
			try
			{
				//当字符串的长度为4时，直接返回
				if(menuid.Trim().Length == 4)
					return;
					 
				// This overload always sets SystemID to "EX"; the three-argument one uses the
				// caller's value.
				IDataDictionary.SystemID = "EX";
				string code = GetCode(IDesignerServer.ConnString(login), menuid);

				// The database lookup runs before this routing test, so a missing mapping throws
				// even for report ids.
				if(menuid.ToLower() == "ex0511" || menuid.Substring(0,4).ToLower() == "ex12")
				{
					IDesignerServer.OpenReportAutoFilter(code, login, null);
				}
				else
				{
					OpenVoucherList(login, code);
				}
			}
			catch(CanceledException )
			{
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void MenuClick(object login, string menuid, string systemid)
		{
			try
			{				
				//当字符串的长度为4时，直接返回
				if(menuid.Trim().Length == 4)
					return;
				
				// SystemID is static, so this value stays in force for later calls.
				IDataDictionary.SystemID = systemid;
				string code = GetCode(IDesignerServer.ConnString(login), menuid);
				
				if(menuid.ToLower() == "ex0511" || menuid.Substring(0,4).ToLower() == "ex12")
				{
					IDesignerServer.OpenReportAutoFilter(code, login, null);
				}
				else
				{
					OpenVoucherList(login, code);
				}
			}
			catch(CanceledException )
			{
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private string GetCode(string connstring, string menuid)
		{
			System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connstring);
			bool bOpenFrmBeg = (conn.State == ConnectionState.Open);
			if(!bOpenFrmBeg)
				conn.Open();
			try
			{
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "VQD_GetVoucherCodeFromMenuID";

				System.Data.SqlClient.SqlParameter p = new System.Data.SqlClient.SqlParameter("@menuid", menuid);
				cmd.Parameters.Add(p);
				cmd.Connection = conn;

				object val = cmd.ExecuteScalar();
				if(val == null)
					throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ObjectNoDefine"));

				return val.ToString();

			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				// The connection is closed whether the lookup succeeds or throws.
				conn.Close();
			}
		}

		/// <summary>
		/// Blank type or guid text returns without action. Otherwise the guid text must parse, or
		/// the Guid constructor throws and the exception is rethrown.
		/// </summary>
		public void ShowVoucher(object login, string vouchertype, string guid)
		{
			try
			{
				if(vouchertype.Trim().Length == 0 || guid.Trim().Length == 0)
				{
					return;
				}

				Guid _id = new Guid(guid);
				// This overload takes the voucher's Guid and no hook-in delegate.
				SelsaRo.U8.CustomVoucher.VoucherManagement.IVoucherServer.OpenVoucher(vouchertype, _id, login);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
	}

	/// <summary>
	/// IDispatch sink for the Uniquery event; its method name matches the event so COM clients can
	/// bind to it.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUniqueryEvent
	{
		void UniqueryHandler(string vouchtype,UniqueryArgs e);
	}

	public delegate void UniqueryHandler(string vouchtype, UniqueryArgs e);

	/// <summary>
	/// The second COM interface of IVoucherServer, carrying the Uniquery event and ShowVoucher.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IVoucherUniquery
	{
		event UniqueryHookInHandler UniqueryHandler;
		void ShowVoucher(object login, string vouchertype, string guid);
	}
}
