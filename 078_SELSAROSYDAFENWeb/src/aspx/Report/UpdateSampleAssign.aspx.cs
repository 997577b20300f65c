/*
 * Edits the assignment settings of one sample: the report notice text and whether reports must be
 * audited. On the first request InitControls loads the sample name and the current assignment row,
 * shows them, and keeps the sample ID and the row's table stamp for the save. BtnSave_Click checks
 * the notice length and the sample's state and then updates the assignment. It replaces the shown
 * stamp with the one returned, so a later save sends the new value.
 */
using System;
using System.Data;
using System.Web;
using System.Resources;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.Report
{
	/// <summary>
	/// UpdateSampleAssign 的摘要说明。
	/// </summary>
	public class UpdateSampleAssign : PageBase
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lblSample;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label lblDate;
		protected System.Web.UI.WebControls.Label lblIsAudit;
		protected System.Web.UI.WebControls.CheckBox IsPass;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox txtNotice;
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.TextBox tableStamp;
		private ResourceManager resMgr=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		private const long ERRORSAVE = 3001;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
				// Controls are filled only on first load; otherwise Page_Load would overwrite the
				// user's edits before BtnSave_Click reads them.
				this.InitControls();
			}
		}

		private void InitControls()
		{
			string sampleID = SYDAFENString.Trim(Request["SampleID"]);
			
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			// int.Parse throws if SampleID is not a number, and a sample with no SampleAttrib row
			// fails when Rows[0] is read.
			string sample = SYDAFENString.ToString(sampleAttribSystem.GetSampleAttribByID(int.Parse(sampleID)).Tables["SampleAttrib"].Rows[0]["SName"]);

			SetAssistantData("UpdateSampleAssign", "SampleID", sampleID);
			SampleAssignSystem sampleAssignSystem = new SampleAssignSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			SampleAssignData sampleAssignData = new SampleAssignData();
			sampleAssignData = sampleAssignSystem.RetrieveSampleAssignByID(sampleID);
			// If there is no assignment row, the page stops with a CommonException looked up by
			// number.
			if(sampleAssignData.Tables[0].Rows.Count == 0)
			{
				CommonException ue = new CommonException();
				ue.FindErrorByNumber(4004);
				throw ue;
			}
			DataRow row = sampleAssignData.Tables["SampleOperate"].Rows[0];
			this.lblDate.Text = SYDAFENString.ToString( row["AssignTime"] );
			this.lblSample.Text = sample;
			this.txtNotice.Text = SYDAFENString.ToString( row[ "ReportNotice" ] );
			// The table stamp is kept in a text box so it returns with the save and is passed to
			// UpdateSampleAssign along with the new values.
			this.tableStamp.Text = SYDAFENString.ToString( row["TableStamp"] );
			// Only the value Y checks the box; any other value, including empty, leaves it clear.
			this.IsPass.Checked = SYDAFENString.ToString(row["IsMustAudite"]) == "Y" ? true : false; 
		}
		
		override protected void OnInit(EventArgs e)
		{
			FunctionCode = "SampleList";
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

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            string strSampleID = GetAssistantData("UpdateSampleAssign", "SampleID");
            string strUserCode = GetSessionStringValue(SESSION_USERCODE);
            string description = this.txtNotice.Text;
            string tableStamp = this.tableStamp.Text;
            // The checkbox is written back as Y or N, the same values that InitControls reads.
            string aduit = IsPass.Checked ? "Y" : "N";

            //抛出<上报须知> 超长4000的异常
            if (description.Length > 4000)
            {
                Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Report.ReportNoticeError")));
                return;
            }
            //抛出异常、样表已经停用或者已经删除
            ReportSystem reportSystem = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            string hashStamp1 = "";
            // IsUsefulReport is called with an empty second argument. Only the results -5 and -6
            // end the save with a message; null or any other result lets it continue.
            string resultbool = reportSystem.IsUsefulReport(strSampleID, "", out hashStamp1);
            if (resultbool != null)
            {
                if (resultbool.Equals("-5"))
                {
                    Response.Write(CommonFunction.WinMsgBox("样表已停用，请返回并刷新列表页面！"));
                    return;
                }
                else if (resultbool.Equals("-6"))
                {
                    Response.Write(CommonFunction.WinMsgBox("样表已删除，请返回并刷新列表页面！"));
                    return;
                }
            }

            string oldFirmCode = Convert.ToString(Session["OldFirmData"]);

            SampleAssignSystem sampleAssignSystem = new SampleAssignSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            //OK则更新样表指派信息返回哈希戳
            string hashStamp = sampleAssignSystem.UpdateSampleAssign(strSampleID, strUserCode, description, aduit, tableStamp);
            // A null or empty stamp from the update is shown as a failure alert. Otherwise the new
            // stamp replaces the old one in the text box and a success tip is set.
            if (hashStamp != null && !hashStamp.Equals(""))
            {
                this.tableStamp.Text = hashStamp;
                this.SetPageTip(SYDAFENString.Trim(resMgr.GetString("Report.UpdateOK")));
                return;
            }
            else
            {
                Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Report.CancelNull")));
                return;
            }
        }
	}
}
