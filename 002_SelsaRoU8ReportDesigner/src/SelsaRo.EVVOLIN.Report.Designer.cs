namespace SelsaRo.U8.Report.Designer 
{
	using System;
	using System.Text;
	using System.Data;
	using System.Collections;
	using System.Threading;
	using SelsaRo.U8.Ex.Filter;
	using SelsaRo.U8.Report.BaseDefinition;
	using SelsaRo.U8.Report.Exhibition;
	using SelsaRo.U8.Ex.Progress;
	using SelsaRo.U8.Ex.QueryDefinition;
	using SelsaRo.U8.Ex.ResourceServer;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.CustomVoucher.RuleInterface;
	using U8Login;

	using System.Windows.Forms;

/// <summary>
/// IDesignerServer
/// </summary>
	public class IDesignerServer
	{
		#region Public Methods

		/// <summary>
		///只有设计器有权限进行打开操作
		/// </summary>
		/// <param name="code"></param>
		/// <param name="login"></param>
		/// <param name="filter"></param>
		/// <param name="hookin"></param>
		//只有设计器有权限进行打开操作
		public static void OpenReport(string code, object login, ReportFilterHandler filter, ReportHookInHandler hookin)
		{
			try
			{
				IDataDictionary.setLogin(login);
				ReportAuthManager rqam = new ReportAuthManager(login, code, IDataDictionary.ConnString);
				rqam.Open();
				string authString = rqam.AuthString(OperationType.Design);

				string queryCode  = GetQueryCode(code);
				//打开过滤框
				ReportFilterArgs s = new ReportFilterArgs();
				s.QueryCode = queryCode;
				filter(code, s);

				//判断是否取消，直接返回
				if (s.bCanceled)
					return ;

				ProgressWindow progressWnd;
				OpenReportArgs o = null;
				ReportControl reportControl = new ReportControl(rqam);

				if (s.HasSub)
				{
					progressWnd = new ProgressWindow();
					progressWnd.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingReport");
				
					o = new OpenReportArgs();
					o.CallBack =progressWnd ;
					o.Code = code;
					o.Login = login;
					o.SubParas = s.SubParameters;
					o.graghics = reportControl.CreateGraphics();
					o.AuthString = authString;
					o.ViewID = s.ViewID;

					ThreadPool.QueueUserWorkItem(new WaitCallback(POpenReportWithSub),o);
				
					progressWnd.ShowDialog();
				}
				else if (s.bProc)
				{
					progressWnd = new ProgressWindow();
					progressWnd.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingReport");
				
					o = new OpenReportArgs();
					o.CallBack =progressWnd ;
					o.Code = code;
					o.Login = login;
					o.Paras = s.ProcParameters;
					o.graghics = reportControl.CreateGraphics();
					o.AuthString = authString;
					o.ViewID = s.ViewID;

					ThreadPool.QueueUserWorkItem(new WaitCallback(POpenReportFromProc),o);
				
					progressWnd.ShowDialog();
				}
				else
				{
					progressWnd = new ProgressWindow();
					progressWnd.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingReport");
				
					o = new OpenReportArgs();
					o.CallBack =progressWnd ;
					o.Code = code;
					o.Login = login;
					o.FilterString = s.FilterString;
					o.graghics = reportControl.CreateGraphics();
					o.AuthString = authString;
					o.ViewID = s.ViewID;

					ThreadPool.QueueUserWorkItem(new WaitCallback(POpenReportFromFilterString),o);
				
					progressWnd.ShowDialog();
				}

				if (o.Exception != null)
					throw o.Exception;
				reportControl.Report = ((object []) o.Result) [0] as Report;
				reportControl.HookInRow += hookin;
				if (((object []) o.Result) [1] != null)
					reportControl.Views = ((object []) o.Result) [1]as DataTable;

				RunForm runform = new RunForm(reportControl);
				runform.QueryCode = queryCode;
				runform.ReportFilter += filter;
				runform.ShowDialog();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}


		/// <summary>
		/// 自动打开表格过滤器
		///只有设计器有权限进行打开操作
		/// </summary>
		/// <param name="code"></param>
		/// <param name="login"></param>
		/// <param name="hookin"></param>
		public static void OpenReportAutoFilter(string code, object login, ReportHookInHandler hookin)
		{
			try
			{
				IDataDictionary.setLogin(login);
				ReportAuthManager rqam = new ReportAuthManager(login, code, IDataDictionary.ConnString);
				rqam.Open();
				string authString = rqam.AuthString(OperationType.Design);

				string queryCode = GetQueryCode(code);
				//打开过滤框
				string filterString = IQueryService.OpenFilter(queryCode, null,null, login, null);
				if (filterString != "Canceled")
				{
					ProgressWindow progressWnd;
					OpenReportArgs o;
					ReportControl reportControl = new ReportControl(rqam);

				
					progressWnd = new ProgressWindow();
					progressWnd.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingReport");
				
					o = new OpenReportArgs();
					o.CallBack =progressWnd ;
					o.Code = code;
					o.Login = login;
					o.FilterString = filterString;
					o.graghics = reportControl.CreateGraphics();
					o.AuthString = authString;

					ThreadPool.QueueUserWorkItem(new WaitCallback(POpenReportFromFilterString),o);
				
					progressWnd.ShowDialog();

					if (o.Exception != null)
						throw o.Exception;
					reportControl.Report = ((object []) o.Result) [0] as Report;
					reportControl.HookInRow += hookin;
					reportControl.Views = ((object []) o.Result) [1]as DataTable;

					RunForm runform = new RunForm(reportControl);
					runform.QueryCode = queryCode;
					runform.ReportFilter += new ReportFilterHandler(Report_ReportFilter);
					runform.ShowDialog();
				}
				
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}


		/// <summary>
		/// 根据传入参数直接打开表格，不弹出任何附加窗口，如过滤界面
		///只有设计器有权限进行打开操作
		/// </summary>
		/// <param name="code"></param>
		/// <param name="login"></param>
		/// <param name="subps"></param>
		public static void OpenReport(string code, object login, SubParameters subps)
		{
			try
			{
				IDataDictionary.setLogin(login);
				ReportAuthManager rqam = new ReportAuthManager(login, code, IDataDictionary.ConnString);
				rqam.Open();
				string authString = rqam.AuthString(OperationType.Design);
			
				ProgressWindow progressWnd;
				OpenReportArgs o;
				ReportControl reportControl = new ReportControl(rqam);

				progressWnd = new ProgressWindow();
				progressWnd.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingReport");
				
				o = new OpenReportArgs();
				o.CallBack =progressWnd ;
				o.Code = code;
				o.Login = login;
				o.SubParas = subps;
				o.graghics = reportControl.CreateGraphics();
				o.AuthString = authString;

				ThreadPool.QueueUserWorkItem(new WaitCallback(POpenReportNoneFilterUI),o);
				
				progressWnd.ShowDialog();

				if (o.Exception != null)
					throw o.Exception;
				reportControl.Report = ((object []) o.Result) [0] as Report;
				reportControl.Views = ((object []) o.Result) [1]as DataTable;

				RunForm runform = new RunForm(reportControl);
				runform.ShowDialog();

			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 打开report文件，不需要授权
		/// </summary>
		/// <param name="filename"></param>
		public static void OpenReport(string filename)
		{
			//有文件没有数据的情况存在
			try
			{
				ReportControl reportControl = new ReportControl();
				ProgressWindow progressWnd;
				OpenReportArgs o;

				progressWnd = new ProgressWindow();
				progressWnd.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingReport");
				
				o = new OpenReportArgs();
				o.CallBack =progressWnd ;
				o.FileName = filename;
				o.graghics = reportControl.CreateGraphics();
				ThreadPool.QueueUserWorkItem(new WaitCallback(POpenReportFromFile),o);
				
				progressWnd.ShowDialog();

				if (o.Exception != null)
					throw o.Exception;
				reportControl.Report = ((object []) o.Result) [0] as Report;
				reportControl.Views = null;
				RunForm runform = new RunForm(reportControl);
				runform.ShowDialog();

			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region public static GeneralReport Explore
		/// <summary>
		/// Explore
		/// </summary>
		/// <param name="login"></param>
		public static void MyReportS(object login)
		{
			IDataDictionary.setLogin(login);
			IDataDictionary.SystemID = "EX";

			ToolAuthManager tool = new ToolAuthManager(login,"EX1504");
			try
			{
				tool.ApplyAuth();
			}
			catch(Exception ex)
			{
				throw ex;
			}

			try
			{
				MyReports mrs = new MyReports();
				mrs.initView(null);
				mrs.ShowDialog();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				tool.FreeAuth();
			}
		}
		/// <summary>
		/// PrintTemplate
		/// </summary>
		/// <param name="login"></param>
		/// <param name="systemid"></param>
		public static void PrintTemplateS(object login ,string systemid)
		{
			IDataDictionary.setLogin(login);
			IDataDictionary.SystemID = systemid;


			try
			{
				MainForm mf = new MainForm(false);
				mf .ShowDialog();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		///PrintTemplate 
		/// </summary>
		/// <param name="login"></param>
		public static void PrintTemplateS(object login )
		{
			ToolAuthManager tool = new ToolAuthManager(login,"EX1505");
			try
			{
				try
				{
					tool.ApplyAuth();
				}
				catch(Exception ex)
				{
					throw ex;
				}
				PrintTemplateS(login ,"EX");
			}
			finally
			{
				tool.FreeAuth();
			}
		}
		#endregion

		#region VoucherDefinition
		/// <summary>
		/// VoucherDefinition
		/// </summary>
		/// <param name="login"></param>
		public static void VoucherDefinition(object login)
		{
			IDataDictionary.setLogin(login);
			IDataDictionary.SystemID = "EX";

			ToolAuthManager tool = new ToolAuthManager(login,"EX0801");
			try
			{
				tool.ApplyAuth();
			}
			catch(Exception ex)
			{
				throw ex;
			}

			try
			{
				formVoucherDefinition vdf = new formVoucherDefinition();
				vdf.initView(null);
				vdf.ShowDialog();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				tool.FreeAuth();
			}
		}
		/// <summary>
		/// VoucherDefinition
		/// </summary>
		/// <param name="login"></param>
		/// <param name="systemid"></param>
		/// <param name="authid"></param>
		public static void VoucherDefinition(object login ,string systemid,string authid)
		{
			IDataDictionary.setLogin(login);
			IDataDictionary.SystemID = systemid;

			ToolAuthManager tool = new ToolAuthManager(login,authid);
			try
			{
				tool.ApplyAuth();
			}
			catch(Exception ex)
			{
				throw ex;
			}

			try
			{
				formVoucherDefinition vdf = new formVoucherDefinition();
				vdf.initView(null);
				vdf.ShowDialog();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				tool.FreeAuth();
			}
		
		}
		#endregion

		#region 报表参数
		/// <summary>
		/// 动态构造一个DataTable，由于替换表格参数
		/// </summary>
		/// <param name="l"></param>
		/// <returns></returns>
		public static DataTable GenerateUserInfo(object l)
		{
			IDataDictionary.setLogin(l);
			clsLogin lg = l as clsLogin;
			DataTable dt = new DataTable("UserInfo");
			dt.Columns.Add(new DataColumn("Key", typeof(string)));
			dt.Columns.Add(new DataColumn("Value", typeof(string)));
			DataRow dr = dt.NewRow();
			dr["Key"] = "LogDate";
			dr["Value"] = lg.CurDate.ToString();
			dt.Rows.Add(dr);
			dr = dt.NewRow();
			dr["Key"] = "User";
			dr["Value"] = lg.cUserId;
			dt.Rows.Add(dr);
			dr = dt.NewRow();
			dr["Key"] = "HomeMoneyFlag";
			dr["Value"] = IDataDictionary.HomeMoneyFlag;
			dt.Rows.Add(dr);

			Hashtable ht = IDataDictionary.Precision;
			foreach (string s in ht.Keys)
			{
				dr = dt.NewRow();
				dr["Key"] = s;
				dr["Value"] = ht[s].ToString();
				dt.Rows.Add(dr);
			}
			ht = IDataDictionary.CusDefine;
			foreach (string s in ht.Keys)
			{
				dr = dt.NewRow();
				dr["Key"] = s;
				dr["Value"] = ht[s].ToString();
				dt.Rows.Add(dr);
			}

			ht = IDataDictionary.CompanyInfo;
			foreach (string s in ht.Keys)
			{
				dr = dt.NewRow();
				dr["Key"] = s;
				dr["Value"] = ht[s].ToString();
				dt.Rows.Add(dr);
			}
			return dt;
		}

		/// <summary>
		/// 系统全局数据库连接字符串
		/// </summary>
		/// <param name="login"></param>
		/// <returns></returns>
		public static string ConnString(object login)
		{
			IDataDictionary.setLogin(login);
			return IDataDictionary.ConnString;
		}

		/// <summary>
		/// 本地化语种
		/// </summary>
		/// <param name="login"></param>
		/// <returns></returns>
		public static string GetLanguageRegion(object login)
		{
			clsLogin lg = login as clsLogin;
			return lg.LanguageRegion;
		}
		#endregion

		#region Private methods
		private static void POpenReportFromFile(object state)
		{
			OpenReportArgs o= state as OpenReportArgs;
			IProgressCallback callback = o.CallBack;
			try 
			{
				callback.Begin(0,100);
				int i;
				for (i =0;i< 10;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				#region 处理文件
				string filename = o.FileName;
				int lastpos = filename.LastIndexOf("\\");
				string str= filename.Substring(0,lastpos+1);
				int pos = filename.LastIndexOf(".");
				string tablename = filename.Substring(lastpos + 1, pos - lastpos);
				Hashtable htSub = new Hashtable();

				int index = 0;
				string subfilename = str + tablename + index.ToString() + ".EXF";

				while (System.IO.File.Exists(subfilename))
				{
					ISerializeServer sub = ISerializeServer.FromFile(subfilename);
                    htSub.Add(index.ToString(), sub);				
					index++;
					subfilename = str + tablename + index.ToString() + ".EXF";
				}
				for(i =10;i< 30;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				DataSet ds = new DataSet();
				ds.ReadXml(filename ,XmlReadMode.ReadSchema);
				for(i =30;i< 70;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				Report RR = new Report(htSub, ds, o.graghics, null, -1);
				o.Result = new object[]{ RR};
				for(i =70;i<=100;i++)	//进度控制
				{
					callback.StepTo(i);
				}

				#endregion
			}
			catch (ThreadAbortException )
			{}
			catch (ThreadInterruptedException)
			{}
			catch (Exception ex)
			{
				o.Exception = ex;
			}
			finally
			{
				if(callback!=null)
					callback.End();
			}
		}

		private static void POpenReportWithSub(object state)
		{
			OpenReportArgs o= state as OpenReportArgs;
			IProgressCallback callback = o.CallBack;
			try 
			{
				callback.Begin(0,100);
				int i;
				for(i =0;i< 10;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				//根据代码得到定义的表格信息
				for(i =10;i< 30;i++)	//进度控制
				{
					callback.StepTo(i);
				}

				DataTable Views  = null;
				Guid guid = Guid.Empty;

				if (o.ViewID == "")
				{
					Views = IBaseSerialize.ReportViews(o.Code, "GeneralReport", IDataDictionary.ConnString);
					if ((Views == null)||(Views.Rows.Count ==0))
						throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReportUnDefine"));
					guid = (Guid) Views.Rows[0]["Guid"];
			
					for (i = 1;i<Views.Rows.Count;i++)
					{
						if (Convert.ToBoolean(Views.Rows[i]["bDefault"]))
						{
							guid =(Guid) Views.Rows[i]["Guid"];
							break;
						}
					}
				}
				else
				{
					guid = new Guid(o.ViewID);
				}


				ISerializeServer sl = IBaseSerialize.LoadFromDatabaseByGuid(IDataDictionary.ConnString, guid);
				sl.AuthString = o.AuthString;
				//加载报表
				for(i =30;i< 70;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				Report rp = new Report(sl,o.SubParas as SubParameters,GenerateUserInfo(o.Login as clsLogin), o.graghics, null, -1);
                rp.Code = o.Code;
				o.Result =new object[]{ rp,Views};
				for(i =70;i<=100;i++)	//进度控制
				{
					callback.StepTo(i);
				}

			}
			catch (ThreadAbortException )
			{}
			catch (ThreadInterruptedException)
			{}
			catch (Exception ex)
			{
				o.Exception = ex;
			}
			finally
			{
                if (callback != null)
                    callback.End();
			}
		}

		private static void POpenReportNoneFilterUI(object state)
		{
			OpenReportArgs o= state as OpenReportArgs;
			IProgressCallback callback = o.CallBack;
			try 
			{
				callback.Begin(0,100);
				int i;
				for(i =0;i< 10;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				for(i =10;i< 30;i++)	//进度控制
				{
					callback.StepTo(i);
				}

				DataTable Views = IBaseSerialize.ReportViews(o.Code, "GeneralReport", IDataDictionary.ConnString);
				if ((Views == null)||(Views.Rows.Count ==0))
					throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReportUnDefine"));
				Guid guid = (Guid) Views.Rows[0]["Guid"];
			
				for (i = 1;i<Views.Rows.Count;i++)
				{
					if (Convert.ToBoolean(Views.Rows[i]["bDefault"]))
					{
						guid =(Guid) Views.Rows[i]["Guid"];
						break;
					}
				}
				ISerializeServer sl = IBaseSerialize.LoadFromDatabaseByGuid(IDataDictionary.ConnString, guid);
				sl.AuthString = o.AuthString;

				//投入数据
				for(i =30;i< 70;i++)	//进度控制
				{
					callback.StepTo(i);
				}

				Report rp = new Report(sl,o.SubParas as SubParameters,GenerateUserInfo(o.Login as clsLogin), o.graghics, null, -1);
                rp.Code = o.Code;;
				o.Result =new object[]{ rp,Views};
				for(i =70;i<=100;i++)	//进度控制
				{
					callback.StepTo(i);
				}
			}
			catch (ThreadAbortException )
			{}
			catch (ThreadInterruptedException)
			{}
			catch (Exception ex)
			{
				o.Exception = ex;
			}
			finally
			{
				if(callback!=null)
					callback.End();
			}
		}

		private static void POpenReportFromProc(object state)
		{
			OpenReportArgs o= state as OpenReportArgs;
			IProgressCallback callback = o.CallBack;
			try 
			{
				callback.Begin(0,100);
				int i;
				for(i =0;i< 10;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				//根据代码得到定义的表格信息
				for(i =10;i< 30;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				DataTable Views  = null;
				Guid guid = Guid.Empty;
				if (o.ViewID =="")
				{
					Views = IBaseSerialize.ReportViews(o.Code, "GeneralReport", IDataDictionary.ConnString);
					if ((Views == null)||(Views.Rows.Count ==0))
						throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReportUnDefine"));
					guid = (Guid) Views.Rows[0]["Guid"];
			
					for (i = 1;i<Views.Rows.Count;i++)
					{
						if (Convert.ToBoolean(Views.Rows[i]["bDefault"]))
						{
							guid =(Guid) Views.Rows[i]["Guid"];
							break;
						}
					}
				}
				else
				{
					guid = new Guid(o.ViewID);
				}


				ISerializeServer sl =  IBaseSerialize.LoadFromDatabaseByGuid(IDataDictionary.ConnString, guid);

				sl.AuthString = o.AuthString;
				//加载报表
				for(i =30;i< 70;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				//投入数据
				Hashtable htk = new Hashtable();
				if (o.Paras != null)
				{
					ProcParameters sp = o.Paras as ProcParameters;
					for(int j =0 ;j<sp.Count; j++)
					{
						ProcParameter spr = sp[j];
						htk.Add(spr.Key, spr.NetValue);
					}
				}
				Report rp = new Report(sl ,htk,GenerateUserInfo(o.Login as clsLogin), o.graghics, null, -1);
                rp.Code = o.Code;
				o.Result =new object[]{ rp,Views};
				for(i =70;i<=100;i++)	//进度控制
				{
					callback.StepTo(i);
				}
			}
			catch (ThreadAbortException )
			{}
			catch (ThreadInterruptedException)
			{}
			catch (Exception ex)
			{
				o.Exception = ex;
			}
			finally
			{
				if(callback!=null)
					callback.End();
			}
		}

		private static void POpenReportFromFilterString(object state)
		{
			OpenReportArgs o= state as OpenReportArgs;
			IProgressCallback callback = o.CallBack;
			try 
			{
				callback.Begin(0,100);
				int i;
				for(i =0;i< 46;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				DataTable Views  = null;
				Guid guid = Guid.Empty ;

				if (o.ViewID == "")
				{
					Views = IBaseSerialize.ReportViews(o.Code, "GeneralReport", IDataDictionary.ConnString);
					if ((Views == null)||(Views.Rows.Count ==0))
						throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReportUnDefine"));
					guid = (Guid) Views.Rows[0]["Guid"];
			
					for (i = 1;i<Views.Rows.Count;i++)
					{
						if (Convert.ToBoolean(Views.Rows[i]["bDefault"]))
						{
							guid =(Guid) Views.Rows[i]["Guid"];
							break;
						}
					}
				}
				else
				{
					guid = new Guid(o.ViewID);
				}


				ISerializeServer sl =  IBaseSerialize.LoadFromDatabaseByGuid(IDataDictionary.ConnString, guid);
				
				sl.AuthString = o.AuthString;
				//加载报表
				for(i =46;i< 80;i++)	//进度控制
				{
					callback.StepTo(i);
				}
				Report rp = new Report(sl ,o.FilterString,GenerateUserInfo(o.Login as clsLogin), o.graghics, null, -1);
                rp.Code = o.Code;;
				o.Result =new object[]{ rp,Views};
				for(i =80;i<=100;i++)	//进度控制
				{
					callback.StepTo(i);
				}
			}
			catch (ThreadAbortException )
			{}
			catch (ThreadInterruptedException)
			{}
			catch (Exception ex)
			{
				o.Exception = ex;
			}
			finally
			{
				if(callback!=null)
					callback.End();
			}
		}

		private static string GetQueryCode(string  code)
		{
			return IBaseSerialize.GetQueryCode(code, IDataDictionary.ConnString);
		}

		private static void Report_ReportFilter(string  sName,ReportFilterArgs e)
		{
			string filterString = IQueryService.OpenFilter(e.QueryCode, null,null, IDataDictionary.Login, null);
			if (filterString != "Canceled")
			{
				e.FilterString  = filterString ;
			}
			else
				e.bCanceled = true;
		}



		#endregion
	}
}


namespace SelsaRo.U8.Report.Designer.Properties
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SelsaRo.U8.Report.Designer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
