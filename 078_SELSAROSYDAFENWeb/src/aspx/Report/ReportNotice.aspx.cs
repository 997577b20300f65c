/*
 * Shows the report notice of a sample assignment, together with the sample name, the assigning
 * firm and the assignment time. On the first request it loads the assignment whose ID comes from
 * the SampleID parameter, using SampleAssignSystem and the session's connection string, and fills
 * the controls from the first row. When no assignment is found it throws a CommonException looked
 * up by an error number, and this page does not catch it. Postbacks do no work, so the controls
 * keep their values from view state.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.aspx.Report
{
	/// <summary>
	/// ReportNotice 的摘要说明。
	/// </summary>
	public class ReportNotice : PageBase
	{
		protected System.Web.UI.WebControls.Label lblSampleName;
		protected System.Web.UI.WebControls.Label txtSampleName;
		protected System.Web.UI.WebControls.Label lblAssignFirmName;
		protected System.Web.UI.WebControls.Label txtAssignFirmName;
		protected System.Web.UI.WebControls.Label lblAssignTime;
		protected System.Web.UI.WebControls.Label txtAssignTime;
		protected System.Web.UI.WebControls.TextBox txtNotice;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			FunctionCode = "ReportNotice";

			if(!IsPostBack)
			{
				//临时解决方案，由于dispatchSample.aspx无法传EncryptString值，会报错
				string sampleID = SYDAFENString.Trim(Request["SampleID"]);
				string reportFirmCode = SYDAFENString.Trim(Request["ReportFirmCode"]);

				SampleAssignData data = new SampleAssignData();
				SampleAssignSystem ss = new SampleAssignSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// The object returned here replaces the empty SampleAssignData created on the line
				// above.
				data = ss.RetrieveSampleAssignByID(sampleID);
				// Checked before Rows[0] is read, so a missing ID ends in the lookup error rather
				// than an index exception.
				if (data.Tables[0].Rows.Count == 0)
				{
					// 该张分配表不存在
					CommonException CE = new CommonException();
					CE.FindErrorByNumber(3003);
					throw (CE);			
				}

				// The notice goes into an editable text box, but nothing in this class writes it
				// back.
				this.txtNotice.Text = SYDAFENString.ToString(data.Tables[0].Rows[0]["ReportNotice"]);
				txtSampleName.Text= SYDAFENString.ToString(data.Tables[0].Rows[0]["SName"]);
				txtAssignFirmName.Text=SYDAFENString.ToString(data.Tables[0].Rows[0]["AssignFirmName"]);
				txtAssignTime.Text=SYDAFENString.ToString(data.Tables[0].Rows[0]["AssignTime"]);
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.ID="PageBase";
		}
		#endregion
	}
}
