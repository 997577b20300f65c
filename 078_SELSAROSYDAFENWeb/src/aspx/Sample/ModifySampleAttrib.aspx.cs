/*
 * Edits the attributes of an existing sample through the embedded SampleAttribEditModule in Modify
 * mode. On every request it reads SampleAttribID and SampleGUID from the request, configures the
 * module, and stores both values as assistant data. On the first request only, it records a lock
 * for this session, user and client host, keyed on the sample GUID. Save checks page validity,
 * hands the save to the module, and then shows either a page tip or a message box.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Sample 
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Net;
	using System.Resources;

	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.Web.modules.component;
	using SELSARO.SYDAFEN.Web.modules.control;
	
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.Common.Resources;

	/// <summary>
	///		SampleAttribModify 的摘要说明。
	/// </summary>
	public class ModifySampleAttrib : PageBase
	{
		#region 控件定义
		protected SELSARO.SYDAFEN.Web.modules.control.SampleAttribEditModule ModuleSampleAttrib;
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Label Label1;
		#endregion

		private const int IDExceptionNo= 1;
		private int sampleAttribID;
		private string strSampleGUID;

		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		#region Event Handles

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// These values are read again on every request, so the module and the assistant data
			// get the same ID on postbacks.
			sampleAttribID = SYDAFENString.GetInt(Request["SampleAttribID"]);
			strSampleGUID = SYDAFENString.ToString( Request.Params["SampleGUID"] );

			// The module is given its parent page, mode and ID on every load, so it is set up
			// before the save button handler runs.
			ModuleSampleAttrib.ParentPage=this;
			ModuleSampleAttrib.SampleAttribMode = SampleAttribEditModule.Mode.Modify;
			ModuleSampleAttrib.SampleAttirbID = sampleAttribID;

            if (!IsPostBack)
			{
				// The lock holds the session ID, user name, current time, client host, function
				// code, locked data and a description of the operation.
				LockInfo li = new LockInfo();
				li.sessionID = this.Session.SessionID;
				li.userName = GetSessionStringValue(PageBase.SESSION_USERNAME);
				li.currentTiem = DateTime.Now;
				
				// 客户端主机名

				try
				{
					// Tries a reverse DNS lookup on the client address; if it throws anything, the
					// host name falls back to Request.UserHostName.
					IPHostEntry ipEntry=Dns.GetHostByAddress(Request.UserHostAddress);
					li.hostName = ipEntry.HostName;
				}
				catch(Exception)
				{
					li.hostName = Request.UserHostName;
				}

				li.funcCode = "ModifySampleAttrib";
				// The lock is keyed on the sample GUID, not the numeric ID.
				li.funcData = strSampleGUID;
				li.operate = "正在编辑样表属性";
				
				Lock.GetSampleLock(li);
			}
			// 设置样表ID
			SetAssistantData("SampleAttrib","SampleID", sampleAttribID.ToString() );
			// Runs on postbacks too, so the SampleID and SampleGUID assistant values are present
			// on every response.
			SetAssistantData("SampleAttrib","SampleGUID", strSampleGUID );// 样表列头增加修改人和修改日期功能
		}
		#endregion

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 引发 Init 事件。
		/// </summary>
		/// <param name="e">EventArgs，它包含事件数据。</param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			FunctionCode = "ModifySampleAttrib";
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 – 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
		#endregion

		protected void BtnSave_Click(object sender, System.EventArgs e)
		{
			// The mode is set again just before saving, so the module saves in Modify mode.
			ModuleSampleAttrib.SampleAttribMode = SampleAttribEditModule.Mode.Modify;
			// An invalid page produces the same failure message box as a save that returns false.
			if( IsValid )
			{
				if( ModuleSampleAttrib.SaveSampleAttrib() )
				{
					SetPageTip(SELSARO.SYDAFEN.Common.Util.SYDAFENString.Trim(resMgr.GetString("Info.SampleAddSuccess")));
				}
				else
				{
					Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.SampleAddFail")));
				}
			}
			else
			{
				Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.SampleAddFail")));
			}

		}
	}
}
