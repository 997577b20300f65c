/*
 * A COM-visible print entry point. Initialize, or one of its list or voucher variants, must be
 * called first. It sets the thread and application cultures from the login, appends a user-info
 * table to the caller's DataSet, and builds the template chooser once. Each print action then
 * shows that chooser and loads the chosen template from the database. It may drop a redundant main
 * table from the DataSet, hands template and data to PrintComponent, and only then previews,
 * prints or exports. In voucher mode a cancelled choice raises CanceledException instead of
 * returning quietly.
 */
using System;

using System.Data;
using SelsaRo.U8.Report.BaseDefinition;
using System.Windows.Forms;

using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Report.Exhibition;

using SelsaRo.U8.Report.Designer;
using System.Globalization;
using System.Threading;
using SelsaRo.U8.Ex.ResourceServer;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Ex.ReportServer
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IPrint
	{
		void Initialize(string code, object login,DataSet ds);

		void PageSetup();
		void PrintPreview();
		void Print();
		void OutPut();		
	}

	[ClassInterface(ClassInterfaceType.None)]
	public class IPrintServer : IPrint
	{
		PrintComponent pc;
		private string _connstring;
		private DataSet _ds;
		FormChooseTemplate fctl;
		private Guid _id = Guid.Empty;
		bool _bInit = false;
		/// <summary>
		/// Read when Initialize builds the chooser, so it must be set before that call.
		/// </summary>
		bool bList = false;
		bool bfromvoucher = false;

		public IPrintServer()
		{

		}

        /// <summary>
        /// 传入的dataset的表名称需要与模板的数据源一致
        /// </summary>
		public void Initialize(string id, object login, DataSet ds)
		{			
			// Thread and Application cultures are all set to the login's language so later dialogs
			// and formatting match it.
			string lang = IDesignerServer.GetLanguageRegion(login);            
			System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(lang);
			System.Windows.Forms.Application.CurrentCulture = new CultureInfo(lang);

			pc = new PrintComponent();	
			//第一个表存放登录人信息
			ds.Tables.Add(IDesignerServer.GenerateUserInfo(login));
			
			// The id must be Guid text, otherwise the Guid constructor throws before any form is
			// built.
			Guid _Guid=new Guid(id);
			_connstring = IDesignerServer.ConnString(login);            
            
			_ds = ds;
			// The form is created once and reused by every print action, so the tree and its
			// selection persist between calls.
			fctl = new FormChooseTemplate(_Guid, _connstring, ds, bList);
			Log("New Form Successfully");
		}

        /// <summary>
        /// 传入的dataset的表名称需要与模板的数据源一致
        /// </summary>
		public void ListInitialize(string id, object login, DataSet ds)
		{
			// Set before delegating because Initialize passes the flag into the chooser it
			// creates.
			bList = true;
			Initialize(id, login, ds);
		}

        /// <summary>
        /// 传入的dataset的表名称需要与模板的数据源一致
        /// </summary>
		public void VoucherInitialize(string id, object login, DataSet ds)
		{
			bfromvoucher = true;
			Initialize(id ,login, ds);
		}

		public bool bInitialized
		{
			get{return _bInit;}
		}

		/// <summary>
		/// Goes straight to PrintComponent without showing the chooser or loading a template.
		/// </summary>
		public void PageSetup()
		{
			pc.PageSetup();
		}

		public void PrintPreview()
		{
			// A cancelled chooser does nothing here unless the object came from VoucherInitialize.
			if(ChooseTemplate())
				pc.PrintPreview();
			else
				if(bfromvoucher)
					throw new CanceledException();
		}
		
		public void Print()
		{
			if(ChooseTemplate())
				pc.Print();
			else
				if(bfromvoucher)
					throw new CanceledException();
		}

		public void OutPut()
		{
			if(ChooseTemplate())
			{
				pc.OutPut();
			}
			else
				if(bfromvoucher)
			{
				throw new CanceledException();
			}
		}

		/// <summary>
		/// Outputs to a report file of its own (in the temporary folder) instead of asking where;
		/// its name, or "" when no template was chosen.
		/// </summary>
		public string OutPutEx()
		{
			if(ChooseTemplate())
			{
				// The path is the temp folder plus the report's Text and ".xml", so reports with
				// equal Text share one file name.
				string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), pc.Report.Text + ".xml");
				ReportFile.Save(pc.Report, file);
				return file;
			}
			if(bfromvoucher)
				throw new CanceledException();
			return string.Empty;
		}

		private bool ChooseTemplate()
		{
			try
			{

				Log((fctl == null) ? "fctl is null" : "fctl is not null");

				// Modal; a Cancel button or closing the window gives a result other than OK.
				if(fctl.ShowDialog() == DialogResult.OK)
				{
					Log("Show Dialog Successfully");
					_id = fctl.ID;
					ISerializeServer iss = IBaseSerialize.LoadFromDatabaseByGuid(_connstring, _id);
					// Pruning has to happen before pc.Initialize so the removed table is never
					// bound to the report.
					CheckDataSource(iss, _ds);
					pc.Initialize(iss,_ds);
					return true;
				}
				else
					return false;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Removes the table named after the report's data source when that source has type "list"
		/// in vqd_subsource and the report view has hassub set. The existing comment explains why
		/// the main table is redundant then.
		/// </summary>
		private void CheckDataSource(ISerializeServer iss, DataSet ds)
		{
			//如果是一览表，而且数据表来源于查询模型的主视图有子表的话,
			//则将主表去掉，添加后数据表已经包含了主表的内容
			System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(_connstring);
			try
			{
				bool bOpenFrmBeg = (conn.State == ConnectionState.Open);
				if(!bOpenFrmBeg)
					conn.Open();

				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "select type from vqd_subsource where source =@source";
				// A null data-source name is sent as an empty string.
				cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@source", iss.IReport.DataSource.Name ?? string.Empty));

				object obj = cmd.ExecuteScalar();
				// The type text is compared in lower case, so "List" and "LIST" also match.
				if(obj != null && obj.ToString().ToLower() == "list")
				{
					cmd.Parameters.Clear();
					cmd.CommandText = "select isnull(hassub,0) as hassub from VQD_Rpt_ReportView where guid =@guid";
					cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@guid", iss.IReport.Guid.ToString()));
					object obj2 = cmd.ExecuteScalar();
					// The Contains check avoids Remove throwing ArgumentException when no table
					// has that name.
					if(obj2 != null && bool.Parse(obj2.ToString()) && ds.Tables.Contains(iss.IReport.DataSource.Name))
					{
						ds.Tables.Remove(iss.IReport.DataSource.Name);
					}
				}
			}
			finally
			{
				conn.Close();
			}
		}

		public static void Log(string info)
		{
        }
	}
}
